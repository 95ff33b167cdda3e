/*
 * Creates a target for each targeted actor and destroys single targets, or all actor targets when
 * a touch ends. Targets are moved every tick through a command that has no message of its own.
 */
using Command;
using UnityEngine;
using IoC;

public class TargetController : IInitialize, ITickable {
	private CreateTargetsCommand createTargetsCommand;
	private DestroyTargetCommand destroyTargetCommand;
	private ICommand moveTargetsCommand;

	[Inject] public TargetModel model { private get; set; }
	[Inject] public ICommandFactory commandFactory { private get; set; }

	public TargetController(){}
	
	public void OnInject(){
		BuildCommands();
	}
	
	void BuildCommands(){		
		createTargetsCommand = commandFactory.Build<CreateTargetsCommand>();	
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", CreateActor);			
		
		destroyTargetCommand = commandFactory.Build<DestroyTargetCommand>();
		Messenger.AddListener<GameObject>("DESTROY_TARGET", DestroyTarget);
		
		ICommand destroyActorTargets = commandFactory.Build<DestroyActorTargetsCommand>();
		Messenger.AddListener("TOUCH_ENDED", destroyActorTargets.Execute);
		
		moveTargetsCommand = commandFactory.Build<MoveTargetsCommand>();
	}
	
	void CreateActor(ActorTargeted actorTargeted){
		createTargetsCommand.touchedTarget = actorTargeted.actor;
		createTargetsCommand.targetType = TargetType.Actor;
		// CreateActor and DestroyTarget pass the same "Target" pool key, so changing one without
		// the other would make them use different pools.
		createTargetsCommand.targetFromObjectPool = "Target";
		createTargetsCommand.Execute();
	}	
	
	void DestroyTarget(GameObject target){
		destroyTargetCommand.objectTargeted = target;	
		destroyTargetCommand.targetFromObjectPool = "Target";
		destroyTargetCommand.Execute();
	}
	
	public void Tick(float delta){
		// The null check skips any tick that arrives before OnInject has built the move command.
		if (moveTargetsCommand != null) {
			moveTargetsCommand.Execute();
		}
	}
}
