/*
 * Fills the object pool at setup by running one add command for each content group, then tells the
 * model to build the pool. Each add command is built and executed once in BuildCommands, in a
 * fixed order. Only the ground-template commands stay live: they are bound to messages so
 * templates can be added or swapped later. model.BuildObjectPool is called last, after every add
 * command has run and both listeners are registered.
 */
using UnityEngine;
using Command;
using IoC;

public class GameObjectPoolController : IInitialize
{
	/// <summary>
	/// Kept as a field because AddGroundTemplates sets its groundTemplates before each run.
	/// </summary>
	private AddGroundTemplatesToObjectPoolCommand addGroundTemplatesToObjectPoolCommand;

	#region Required Components

	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	[Inject]
	public ObjectPoolModel model { private get; set; }

	public void OnInject ()
	{
		BuildCommands ();
	}

	#endregion

	private void BuildCommands ()
	{
		// Enemies
		ICommand addEnemiesToObjectPoolCommand = commandFactory.Build<AddEnemiesToObjectPoolCommand> ();
		// Executed right away during setup rather than waiting for a message.
		addEnemiesToObjectPoolCommand.Execute ();

		// Actors
		ICommand addActorsToObjectPool = commandFactory.Build<AddActorsToObjectPoolCommand> ();
		addActorsToObjectPool.Execute ();

		// Bosses
		ICommand addBossesToObjectPoolCommand = commandFactory.Build<AddBossessToObjectPoolCommand> ();
		addBossesToObjectPoolCommand.Execute ();

		// Bomb Vialds
		ICommand addBombVialdsToObjectPool = commandFactory.Build <AddBombsToObjectPoolCommand> ();
		addBombVialdsToObjectPool.Execute ();

		// Projectiles (Player)
		ICommand addProjectilesToObjectPoolCommand = commandFactory.Build<AddPlayerProjectilesToObjetPoolCommand> ();
		addProjectilesToObjectPoolCommand.Execute ();

		// Projectiles (Enemy)
		ICommand addEnemyProjectilesToObjectPoolCommand = commandFactory.Build<AddEnemyProjectilesToObjectPoolCommand> ();
		addEnemyProjectilesToObjectPoolCommand.Execute ();

		// Coins
		ICommand addItemsToObjectPoolCommand = commandFactory.Build<AddCoinsToObjectPoolCommand> ();
		addItemsToObjectPoolCommand.Execute ();

		// UI
		ICommand addUIToObjectPoolCommand = commandFactory.Build<AddUIToObjectPoolCommand> ();
		addUIToObjectPoolCommand.Execute ();

		// PowerUps
		ICommand addPowerUpsToObjectPoolCommand = commandFactory.Build <AddPowerUpsToObjectPoolCommand> ();
		addPowerUpsToObjectPoolCommand.Execute ();

		// Effects
		ICommand addEffectsToObjectPoolCommand = commandFactory.Build <AddEffectsToObjectPoolCommand> ();
		addEffectsToObjectPoolCommand.Execute();

		// Audio Effects
		ICommand addAudioToObjectPoolCommand = commandFactory.Build<AddAudioEffectsToObjectPoolCommand> ();
		addAudioToObjectPoolCommand.Execute();

		// Music
		ICommand addMusicToObjectPoolCommand = commandFactory.Build<AddMusicToObjectPoolCommand> ();
		addMusicToObjectPoolCommand.Execute();

		// Ground Templates
		ICommand addEnvionmentToObjectPoolCommand = commandFactory.Build <AddEnvionmentToObjectPoolCommand> ();
		addEnvionmentToObjectPoolCommand.Execute ();

		// Ground templates are not added during setup; they arrive later with
		// GENERATE_GROUND_TEMPLATES.
		addGroundTemplatesToObjectPoolCommand = commandFactory.Build<AddGroundTemplatesToObjectPoolCommand> ();
		Messenger.AddListener<GroundTemplates> (MessageStrings.GENERATE_GROUND_TEMPLATES, AddGroundTemplates);

		ICommand swapGroundTemplatesInObjectPoolCommand = commandFactory.Build<SwapGroundTemplatesInObjectPoolCommand> ();
		// Swapping takes no payload, so the command's Execute is bound directly.
		Messenger.AddListener (MessageStrings.GENERATE_UPDATED_GROUND_TEMPLATES, swapGroundTemplatesInObjectPoolCommand.Execute);

		// Called only after every add command above has run.
		model.BuildObjectPool ();
	}

	private void AddGroundTemplates (GroundTemplates groundTemplates)
	{
		// The templates from the message overwrite those from any earlier message on the shared
		// command.
		addGroundTemplatesToObjectPoolCommand.groundTemplates = groundTemplates;
		addGroundTemplatesToObjectPoolCommand.Execute ();
	}
}
