/*
 * Wires achievement events from the messenger to achievement commands built once through the
 * injected factory. OnInject calls BuildCommands, which builds each command and registers a
 * listener. Messages with no payload call a command's Execute directly. Messages with a payload go
 * through a private handler, which copies the payload onto a stored command and then runs it. Each
 * stored command is a single shared instance, so its field is overwritten on every message just
 * before Execute.
 */
using UnityEngine;
using Command;
using IoC;

public class AchievementsController : IInitialize
{
	/// <summary>
	/// Kept as a field so AwardAchievement can write the achievement string onto it before each
	/// run.
	/// </summary>
	private AwardAchievementCommand awardAchievementCommand;

	private ICommand checkClearAreaAchievementCommand;

	/// <summary>
	/// One instance serves all four power-up messages, and each handler tells them apart by writing
	/// its own message constant into it.
	/// </summary>
	private PowerUpUsedAchievementCommand powerUpUsedAchievementCommand;

	private UpgradePowerUpAchievementCommand upgradePowerUpAchievementCommand;

	private CoinsCollectedAchievementCommand coinsCollectedAchievementCommand;

	private ActorDestroyedAchievement actorDestroyedAchievement;
	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory {private get; set;}
	
	public void OnInject()
	{
		// commandFactory must already be set when this runs, because BuildCommands calls it
		// straight away.
		BuildCommands();
	}
	
	#endregion

	private void BuildCommands()
	{
		ICommand showAchievementsCommand = commandFactory.Build<ShowAchievementUICommand>();
		Messenger.AddListener(MessageStrings.SHOW_ACHIEVEMENTS, showAchievementsCommand.Execute);

		ICommand showAchievementLeaderboardCommand = commandFactory.Build<ShowAchievementLeaderBoardCommand>();
		Messenger.AddListener(MessageStrings.SHOW_ACHIEVEMENT_LEADERBOARD, showAchievementLeaderboardCommand.Execute);

		awardAchievementCommand = commandFactory.Build<AwardAchievementCommand>();
		Messenger.AddListener<string>(MessageStrings.AWARD_ACHIEVEMENT, AwardAchievement);

		ICommand pirateUnlockCommand = commandFactory.Build<CheckPirateUnlockCommand>();
		Messenger.AddListener(MessageStrings.MENU_SCREEN, pirateUnlockCommand.Execute);

		// Area Achievements
		checkClearAreaAchievementCommand = commandFactory.Build<CheckClearAreaAchievementCommand>();
		// Every DRAW_NEW_AREA message reruns the clear-area check, with no payload passed.
		Messenger.AddListener(MessageStrings.DRAW_NEW_AREA, CheckInGameAchievementsProgress);
		
		// PowerUps
		powerUpUsedAchievementCommand = commandFactory.Build<PowerUpUsedAchievementCommand>();
		Messenger.AddListener(MessageStrings.POWER_UP_CUTLAS, PowerUpCutlassAchievement);
		Messenger.AddListener(MessageStrings.POWER_UP_MYSTERY_BOX, PowerUpMysteryBoxAchievement);
		Messenger.AddListener(MessageStrings.POWER_UP_SINGLE_USE_AREA_SKIP, PowerUpAreaSkipAchievement);
		Messenger.AddListener(MessageStrings.POWER_UP_SINGLE_USE_SCORE_BONUS, PowerUpScoreBonusAchievement);

		// Power Up Upgrades
		upgradePowerUpAchievementCommand = commandFactory.Build<UpgradePowerUpAchievementCommand>();
		Messenger.AddListener<PowerUp>(MessageStrings.POWER_UP_UPGRADE_UPDATED, UpgradePowerUpAchievement);

		// Coin Updated
		coinsCollectedAchievementCommand = commandFactory.Build<CoinsCollectedAchievementCommand>();
		Messenger.AddListener<int>(MessageStrings.COINS_UPDATE, CoinsUpdateAchievement);

		actorDestroyedAchievement = commandFactory.Build<ActorDestroyedAchievement>();
		Messenger.AddListener<ActorType> (MessageStrings.ACTOR_TYPE_DESTROYED, ActorDestroyed);
	}

	private void AwardAchievement(string achievement)
	{
		awardAchievementCommand.achievement = achievement;
		awardAchievementCommand.Execute ();
	}

	private void CheckInGameAchievementsProgress()
	{
		checkClearAreaAchievementCommand.Execute ();
	}

	private void PowerUpCutlassAchievement()
	{
		// The stored value is the same message constant that triggered this handler, so the
		// command sees which power-up message fired.
		powerUpUsedAchievementCommand.message = MessageStrings.POWER_UP_CUTLAS;
		powerUpUsedAchievementCommand.Execute ();
	}

	private void PowerUpMysteryBoxAchievement()
	{
		powerUpUsedAchievementCommand.message = MessageStrings.POWER_UP_MYSTERY_BOX;
		powerUpUsedAchievementCommand.Execute ();
	}

	private void PowerUpAreaSkipAchievement()
	{
		powerUpUsedAchievementCommand.message = MessageStrings.POWER_UP_SINGLE_USE_AREA_SKIP;
		powerUpUsedAchievementCommand.Execute ();
	}

	private void PowerUpScoreBonusAchievement()
	{
		powerUpUsedAchievementCommand.message = MessageStrings.POWER_UP_SINGLE_USE_SCORE_BONUS;
		powerUpUsedAchievementCommand.Execute ();
	}

	private void UpgradePowerUpAchievement(PowerUp powerUp)
	{
		upgradePowerUpAchievementCommand.powerUp = powerUp;
		upgradePowerUpAchievementCommand.Execute();
	}

	private void CoinsUpdateAchievement (int coins)
	{
		// The coin count sent with COINS_UPDATE is dropped, and the command runs without it.
		coinsCollectedAchievementCommand.Execute ();
	}

	private void ActorDestroyed (ActorType actorType)
	{
		// The destroyed actor's type is written first, because the same command instance handles
		// every ACTOR_TYPE_DESTROYED message.
		actorDestroyedAchievement.actorType = actorType;
		actorDestroyedAchievement.Execute ();
	}
}
