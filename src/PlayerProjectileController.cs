/*
 * Sets the default projectile type once at injection, creates a projectile for each targeted actor
 * and fires when a touch ends. The per-frame Tick drives the fire command's Update.
 */
using Command;
using UnityEngine;
using IoC;

public class PlayerProjectileController : IInitialize, ITickable {
	private CreateProjectileCommand createProjectileCommand;
	private FireProjectileCommand fireProjectileCommand;
	
	[Inject] public ICommandFactory commandFactory { private get; set; }
	
	public PlayerProjectileController() {}
	
		
	public void OnInject(){
		BuildCommands();
	}
	
	void BuildCommands(){	
		ICommand setDefaultProjectileTypeCommand = commandFactory.Build<SetDefaultProjectileTypeCommand>();
		setDefaultProjectileTypeCommand.Execute();
		
		createProjectileCommand = commandFactory.Build<CreateProjectileCommand>();
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", CreateProjectile);
		
		fireProjectileCommand = commandFactory.Build<FireProjectileCommand>();
		Messenger.AddListener("TOUCH_ENDED", fireProjectileCommand.Execute);
	}
	
	void CreateProjectile(ActorTargeted actorTargeted){
		createProjectileCommand.actorTargeted = actorTargeted;
		createProjectileCommand.Execute();
	}	
	
	public void Tick(float delta){
		// The delta is ignored. fireProjectileCommand is only assigned in OnInject, so ticking
		// must start after injection.
		fireProjectileCommand.Update();
	}
}
