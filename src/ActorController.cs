/*
 * Routes actor messages from the global Messenger to command objects. Once the IoC container has
 * injected the command factory, each command is built a single time and a listener is registered
 * for its message. Typed handlers copy the message payload into fields of the stored command and
 * then call Execute, so every message reuses one instance and overwrites its inputs.
 * OBJECT_TOUCHED, REMOVE_ALL_ACTORS and CLEAN_UP_AREA also have listeners in the coin and enemy
 * projectile controllers.
 */
using Command;
using UnityEngine;
using IoC;

public class ActorController : IInitialize {
	
	/// <summary>
	/// Each command is built once in BuildCommands and reused for every later message of its kind.
	/// </summary>
	private CreateActorCommand createActorCommand;
	private CreateCurrentAreaActorCommand createCurrentAreaActorCommand;
	private AddActorCommand addActorCommand;
	private ActorTouchedCommand actorTouchedCommand;
	private ActorHitByProjectileCommand actorHitByProjectileCommand;
	private ActorsHitByExplodingHitCommand actorsHitByExplodingHitCommand;
	private RemoveEnemiesCommand removeEnemiesCommand;
	private RemoveAllPreviousActorsCommand removeAllPreviousActorsCommand;
	private ActorTypeDestroyedCommand actorTypeDestroyedCommand;
	private AreaSkipRemoveAllActorsCommand areaSkipRemoveAllActorsCommand;

	[Inject] public ICommandFactory commandFactory { private get; set; }

	public ActorController() {}

	/// <summary>
	/// Runs after injection, so commandFactory is already set when BuildCommands calls it; the
	/// empty constructor could not do this work.
	/// </summary>
	public void OnInject(){
		BuildCommands();
	}
	
	void BuildCommands(){		
		createActorCommand = commandFactory.Build<CreateActorCommand>();
		Messenger.AddListener<ActorData>("CREATE_ACTOR", CreateActor);
		
		createCurrentAreaActorCommand = commandFactory.Build<CreateCurrentAreaActorCommand>();
		Messenger.AddListener<ActorType,Vector3>("CREATE_ACTOR_CURRENT_AREA", CreateActorCurrentArea);
		
		addActorCommand = commandFactory.Build<AddActorCommand>();
		Messenger.AddListener<ActorLevelData>("ADD_ACTOR", AddActor);
		
		actorTouchedCommand = commandFactory.Build<ActorTouchedCommand>();
		Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", ActorTouched);
		
		actorHitByProjectileCommand = commandFactory.Build<ActorHitByProjectileCommand>();
		Messenger.AddListener<GameObject>("PROJECTILE_HIT", ProjectileHitActor);
		
		actorsHitByExplodingHitCommand = commandFactory.Build<ActorsHitByExplodingHitCommand>();
		Messenger.AddListener<Vector3>("EXPLODING_HIT", ExplodingHit);
		
		removeEnemiesCommand = commandFactory.Build<RemoveEnemiesCommand>();
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveEnemies);
		// END_GAME runs the same remove command directly. It uses whatever allowDropCoins value
		// RemoveEnemies last stored, or the command's initial value if CLEAN_UP_AREA has not fired
		// yet.
		Messenger.AddListener("END_GAME", removeEnemiesCommand.Execute);
		
		removeAllPreviousActorsCommand = commandFactory.Build<RemoveAllPreviousActorsCommand>();
		Messenger.AddListener("REMOVE_ALL_ACTORS", removeAllPreviousActorsCommand.Execute);
		
		actorTypeDestroyedCommand = commandFactory.Build<ActorTypeDestroyedCommand>();
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorTypeDestroyed);
		
		areaSkipRemoveAllActorsCommand = commandFactory.Build<AreaSkipRemoveAllActorsCommand>();
		Messenger.AddListener("AREA_SKIP_REMOVE_ALL_ACTORS", areaSkipRemoveAllActorsCommand.Execute);
	}
	
	void CreateActor(ActorData actorData){
		createActorCommand.actorData = actorData;
		createActorCommand.Execute();
	}
	
	void CreateActorCurrentArea(ActorType actorType, Vector3 position){
		createCurrentAreaActorCommand.actorType = actorType;
		createCurrentAreaActorCommand.position = position;
		createCurrentAreaActorCommand.Execute();
	}
	
	void AddActor(ActorLevelData actorLevelData){
		addActorCommand.actorLevelData = actorLevelData;
		addActorCommand.Execute();
	}
	
	void ActorTouched(TouchedObject touchedObject){
		// Only the hit object and hit point are taken from TouchedObject before the shared command
		// runs.
		actorTouchedCommand.actorObj = touchedObject.objectHit;
		actorTouchedCommand.hitPoint = touchedObject.point;
		actorTouchedCommand.Execute();
	}
	
	void ProjectileHitActor(GameObject actorObj){
		actorHitByProjectileCommand.actorObj = actorObj;		
		actorHitByProjectileCommand.Execute();
	}
	
	void ExplodingHit(Vector3 position){
		actorsHitByExplodingHitCommand.position = position;
		actorsHitByExplodingHitCommand.Execute();
	}
	
	void RemoveEnemies(AllowDropCoins allowDropCoins){
		// Maps the enum to a bool: AllowDropCoins.TRUE gives true and any other value, such as
		// FALSE, gives false.
		bool allowDrops = allowDropCoins == AllowDropCoins.TRUE ? true : false;
		removeEnemiesCommand.allowDropCoins = allowDrops;
		removeEnemiesCommand.Execute();
	}
	
	void ActorTypeDestroyed(ActorType actorType){
		actorTypeDestroyedCommand.actorType = actorType;
		actorTypeDestroyedCommand.Execute();
	}
}
