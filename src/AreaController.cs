/*
 * Wires area lifecycle messages to commands that are built once from the injected factory. Most
 * messages run a command's Execute directly. The completion check is shared by nine messages
 * through two wrappers, which set forceAreaComplete before running the same AreaCompleteCommand
 * instance. END_AREA_MOVEMENT triggers both the previous-area cleanup and the available-areas
 * command here. The coin area command runs on both COIN_AREA and COINS_UPDATE.
 */
using Command;
using UnityEngine;
using IoC;

public class AreaController : IInitialize {

	/// <summary>
	/// These are kept as fields because their handlers set inputs or reach them through a wrapper;
	/// the other commands live only inside the listener delegates.
	/// </summary>
	private AreaCompleteCommand areaComplete;
	private ICommand coinAreaCommand;
	private StoreAreaActorCommand storeAreaActorCommand;

	[Inject] public ICommandFactory commandFactory { private get; set; }

	public AreaController(){}

	public void OnInject(){
		BuildCommands();
	}

	void BuildCommands(){
		ICommand introAreaCommand = commandFactory.Build<IntroAreaCommand>();
		Messenger.AddListener("GENERATE_INTRO_AREA", introAreaCommand.Execute);

		ICommand positionNewAreaCommand = commandFactory.Build<PositionNewAreaCommand>();
		Messenger.AddListener("POSITION_AREA", positionNewAreaCommand.Execute);

		areaComplete = commandFactory.Build<AreaCompleteCommand>();
		// These four messages ask for an ordinary, unforced completion check.
		Messenger.AddListener("ENEMY_PROJECTILE_DESTROYED", AreaComplete);
		Messenger.AddListener("PLAYER_PROJECTILE_HIT", AreaComplete);
		Messenger.AddListener("AREA_KILLS_UPDATED", AreaComplete);
		Messenger.AddListener("CHECK_IF_AREA_COMPLETE", AreaComplete);
		// These five messages run the same command through the forced path, with forceAreaComplete
		// set to true.
		Messenger.AddListener("FINISH_INTRO_AREA", ForceAreaComplete);
		Messenger.AddListener("FINISH_WARP_AREA", ForceAreaComplete);
		Messenger.AddListener("FINISH_COIN_AREA", ForceAreaComplete);
		Messenger.AddListener("FINISH_TUTORIAL_AREA", ForceAreaComplete);
		Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", ForceAreaComplete);

		ICommand destroyPreviousArea = commandFactory.Build<DestroyPreviousAreaCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", destroyPreviousArea.Execute);

		ICommand resetAreaCurrentKills = commandFactory.Build<ResetAreaCurrentKillsCommand>();
		Messenger.AddListener("MOVE_TO_NEW_AREA", resetAreaCurrentKills.Execute);

		ICommand reduceAreaScore = commandFactory.Build<ReduceScoreNeededToEndAreaCommand>();
		Messenger.AddListener("REDUCE_SCORE_NEEDED_TO_END_AREA", reduceAreaScore.Execute);

		ICommand updateCurrentKills = commandFactory.Build<UpdateAreaCurrentKillsCommand>();
		Messenger.AddListener("ENEMY_DESTROYED", updateCurrentKills.Execute);
		
		ICommand storeAllAreaInfo = commandFactory.Build<StoreAllAreaInfoCommand>();
		Messenger.AddListener("STORE_ALL_AREA_INFO", storeAllAreaInfo.Execute);

		storeAreaActorCommand = commandFactory.Build<StoreAreaActorCommand>();
		Messenger.AddListener<ActorLevelData>("STORE_AREA_ACTOR", StoreAreaActor);

		ICommand availableAreasCommand = commandFactory.Build<AvailableAreasCommand>();
		Messenger.AddListener("STORE_ALL_AREAS_COMPLETE", availableAreasCommand.Execute);
		Messenger.AddListener("END_AREA_MOVEMENT", availableAreasCommand.Execute);

		ICommand addRemoveEnvPowerUpBomb = commandFactory.Build<AddRemoveEnvionmentPowerUpBombCommand>();
		Messenger.AddListener("ADD_ENVIRONMENT_POWER_UP_BOMB", addRemoveEnvPowerUpBomb.Execute);

		coinAreaCommand = commandFactory.Build<CoinAreaCommand>();
		Messenger.AddListener("COIN_AREA", coinAreaCommand.Execute);
		Messenger.AddListener<int>("COINS_UPDATE", CoinArea);

		ICommand addCoinArea = commandFactory.Build<CoinAreaAddCoinsCommand>();
		Messenger.AddListener("FILL_GRID_WITH_COINS", addCoinArea.Execute);

		ICommand dailyChallengeArea = commandFactory.Build<DailyChallengeAreaCommand>();
		Messenger.AddListener("DAILY_CHALLENGE", dailyChallengeArea.Execute);
	}

	/// <summary>
	/// The coin count is ignored; any COINS_UPDATE simply reruns the coin area command.
	/// </summary>
	void CoinArea(int coins){
		coinAreaCommand.Execute();
	}

	void AreaComplete(){
		// The flag must be reset on every call because the command is shared with
		// ForceAreaComplete, which leaves it true.
		areaComplete.forceAreaComplete = false;
		areaComplete.Execute();
	}

	void ForceAreaComplete(){
		areaComplete.forceAreaComplete = true;
		areaComplete.Execute();
	}

	void StoreAreaActor(ActorLevelData areaListData){
		storeAreaActorCommand.actorLevelData = areaListData;
		storeAreaActorCommand.Execute();
	}
}
