/*
 * Builds power-up commands from the injected factory, binds them to Messenger events, and runs
 * some of them every frame through Tick. Commands that need event data are kept in fields and fed
 * by small handlers, while the rest are bound straight to Execute. Eight commands are held as
 * ICommandUpdate fields so that Tick can call Update on each. Tick depends on OnInject having run
 * first, since those fields are assigned only in BuildCommands.
 */
using IoC;
using Command;
using UnityEngine;

/*
Builds all the command classes required for the power up process.
 */

public class PowerUpController: IInitialize, ITickable 
{
	[Inject]
	public ICommandFactory commandFactory{private get;set;}
	
	//commands
	private PowerUpCollectedCommand powerUpCollectedCommand;
	private UpgradePowerUpCommand upgradePowerUpCommand;
	private AddSingleUsePowerUpCommand addSingleUsePowerUpCommand;

	/// <summary>
	/// These eight fields are exactly the ones Tick updates. A new per-frame power-up needs a field
	/// here, an assignment in BuildCommands and an Update call in Tick.
	/// </summary>
	private ICommandUpdate powerUpCutlasCommand;	
	private ICommandUpdate powerUpCoinAreaCommand;
	private ICommandUpdate powerUpCoinMagnetCommand;
	private ICommandUpdate powerUpMultiplierCommand;
	private ICommandUpdate powerUpEnemiesDieOnOneHitCommand;
	private ICommandUpdate powerUpDestroyBombAndShieldCommand;
	private ICommandUpdate powerUpPlayerProjectileBombCommand;
	private ICommandUpdate powerUpSingleUseSlowDownCommand;

	//dependency injection
	public void OnInject()
	{
		BuildCommands();
	}

	//----------
	private void BuildCommands()
	{
		//PowerUp Session Max
		ICommand powerUpEndSessionMaxCommand = commandFactory.Build<PowerUpSessionMaxCommand>();
		// EffectsController also listens for END_AREA_MOVEMENT, where it removes effect objects.
		Messenger.AddListener("END_AREA_MOVEMENT",powerUpEndSessionMaxCommand.Execute);
		
		//Work Out PowerUp For Next Area
		ICommand workOutPowerUpForNextAreaCommand = commandFactory.Build<WorkOutPowerUpForNextAreaCommand>();
		Messenger.AddListener("DRAW_NEW_AREA",workOutPowerUpForNextAreaCommand.Execute);
		
		//Add PowerUp Into Area
		ICommand addPowerUpIntoAreaCommand = commandFactory.Build<AddPowerUpIntoAreaCommand>();
		Messenger.AddListener("GENERATE_NEW_AREA",addPowerUpIntoAreaCommand.Execute);

		//powerUp collected
		powerUpCollectedCommand = commandFactory.Build<PowerUpCollectedCommand>();
		Messenger.AddListener<InGamePowerUpType>("POWER_UP_COLLECTED",PowerUpCollected);
		
		//Upgrade Power Up
		upgradePowerUpCommand = commandFactory.Build<UpgradePowerUpCommand>();
		Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE",UpgradePowerUp);

		//Add single Use Power Up
		addSingleUsePowerUpCommand = commandFactory.Build<AddSingleUsePowerUpCommand>();
		Messenger.AddListener<PowerUpSingleUse>("POWER_UP_SINGLE_USE_INCREASE",AddSingleUse);
		
		// Because it is held in an ICommandUpdate field, this command serves both the
		// POWER_UP_CUTLAS event through Execute and the per-frame Update in Tick.
		powerUpCutlasCommand = commandFactory.Build<PowerUpCutlasCommand>();
		Messenger.AddListener("POWER_UP_CUTLAS",powerUpCutlasCommand.Execute);

		// The mystery box and ruby commands get no Update call, so they are kept only as ICommand
		// locals.
		ICommand powerUpMysteryBoxCommand = commandFactory.Build<PowerUpMysteryBoxCommand>();
		Messenger.AddListener("POWER_UP_MYSTERY_BOX",powerUpMysteryBoxCommand.Execute);
		
		ICommand powerUpRubyCommand = commandFactory.Build<PowerUpRubyCommand>();
		Messenger.AddListener("POWER_UP_RUBY",powerUpRubyCommand.Execute);

		powerUpCoinAreaCommand = commandFactory.Build<PowerUpCoinAreaCommand>();
		Messenger.AddListener("POWER_UP_COIN_AREA",powerUpCoinAreaCommand.Execute);
		
		powerUpCoinMagnetCommand = commandFactory.Build<PowerUpCoinMagnetCommand>();
		Messenger.AddListener("POWER_UP_COIN_MAGNET",powerUpCoinMagnetCommand.Execute);
		
		powerUpMultiplierCommand = commandFactory.Build<PowerUpMultiplierCommand>();
		Messenger.AddListener("POWER_UP_MULTIPLIER",powerUpMultiplierCommand.Execute);

		powerUpEnemiesDieOnOneHitCommand = commandFactory.Build<PowerUpEnemiesDieOnOneHitCommand>();
		Messenger.AddListener("POWER_UP_ENEMIES_DIE_ON_ONE_HIT",powerUpEnemiesDieOnOneHitCommand.Execute);
		
		powerUpDestroyBombAndShieldCommand = commandFactory.Build<PowerUpDestroyBombAndShieldCommand>();
		Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD",powerUpDestroyBombAndShieldCommand.Execute);
		
		powerUpPlayerProjectileBombCommand = commandFactory.Build<PowerUpPlayerProjectileBombCommand>();
		Messenger.AddListener("POWER_UP_PLAYER_PROJECTILE_BOMB",powerUpPlayerProjectileBombCommand.Execute);
		
		// Unlike the slow-down command, these single-use commands are held as locals and are not
		// updated each frame.
		ICommand powerUpSingleUseCutlassCommand = commandFactory.Build<PowerUpSingleUseCutlassCommand>();
		Messenger.AddListener("POWER_UP_SINGLE_USE_CUTLASS",powerUpSingleUseCutlassCommand.Execute);
		
		ICommand powerUpSingleUseAreaSkipCommand = commandFactory.Build<PowerUpSingleUseAreaSkipCommand>();
		Messenger.AddListener("POWER_UP_SINGLE_USE_AREA_SKIP",powerUpSingleUseAreaSkipCommand.Execute);
		
		ICommand powerUpSingleUseScoreBonusCommand = commandFactory.Build<PowerUpSingleUseScoreBonusCommand>();
		Messenger.AddListener("POWER_UP_SINGLE_USE_SCORE_BONUS",powerUpSingleUseScoreBonusCommand.Execute);
		
		ICommand powerUpSingleUseClearCurrentAreaCommand = commandFactory.Build<PowerUpSingleUseClearCurrentAreaCommand>();
		Messenger.AddListener("POWER_UP_CLEAR_CURRENT_AREA",powerUpSingleUseClearCurrentAreaCommand.Execute);

		// This is the only single-use command kept in a field, because Tick calls its Update.
		powerUpSingleUseSlowDownCommand = commandFactory.Build<PowerUpSingleUseSlowDownCommand>();
		Messenger.AddListener("POWER_UP_SINGLE_USE_SLOW_DOWN",powerUpSingleUseSlowDownCommand.Execute);
	}

	//----------
	private void UpgradePowerUp(PowerUp powerUp)
	{
		// The power-up is set on the shared command before Execute, replacing the one from the
		// previous POWER_UP_UPGRADE event.
		upgradePowerUpCommand.powerUp = powerUp;
		upgradePowerUpCommand.Execute();
	}
	
	private void AddSingleUse(PowerUpSingleUse singleUse)
	{
		addSingleUsePowerUpCommand.singleUse = singleUse;
		addSingleUsePowerUpCommand.Execute();
	}

	private void PowerUpCollected(InGamePowerUpType inGamePowerUpType)
	{
		// The type is written before Execute on each call, so every collected power-up runs the
		// same command instance with that type.
		powerUpCollectedCommand.inGamePowerUpType = inGamePowerUpType;
		powerUpCollectedCommand.Execute();
	}
	
	//----------
	public void Tick(float delta)
	{
		//updateing loooping effects
		powerUpCutlasCommand.Update();
		// delta is passed to none of these Update calls; each takes no arguments.
		powerUpCoinAreaCommand.Update();
		powerUpCoinMagnetCommand.Update();
		powerUpMultiplierCommand.Update();
		powerUpEnemiesDieOnOneHitCommand.Update();
		powerUpDestroyBombAndShieldCommand.Update();
		powerUpPlayerProjectileBombCommand.Update();
		powerUpSingleUseSlowDownCommand.Update();
	}
}
