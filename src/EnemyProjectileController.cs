/*
 * Maps enemy projectile messages onto commands built once from the injected factory, filling each
 * stored command's fields from the payload before Execute. The destroy-all command is shared by
 * four messages. Two of them call Execute directly, and two with differing payloads go through
 * overloads of DestroyAllEnemyProjetiles that discard the argument. OBJECT_TOUCHED is also handled
 * by the actor and coin controllers, so one touch reaches all three.
 */
using Command;
using UnityEngine;
using IoC;

public class EnemyProjectileController : IInitialize {
	private CreateEnemyProjectileCommand createEnemyProjectileCommand;
	private DestroyEnemyProjectileCommand destroyEnemyProjectileCommand;
	private ICommand destroyAllEnemyProjectilesCommand;
	private EnemyProjectileHitPlayerCommand enemyProjectileHitPlayerCommand;
	private DestroyNearbyProjectilesCommand destroyNearbyProjectilesCommand;
	public EnemyProjectileController() {}
	
	[Inject] public ICommandFactory commandFactory { private get; set; }
		
	public void OnInject(){
		BuildCommands();
	}
	
	void BuildCommands(){		
		createEnemyProjectileCommand = commandFactory.Build<CreateEnemyProjectileCommand>();
		// The projectile type and the enemy position arrive together and are copied into the
		// command before it runs.
		Messenger.AddListener<EnemyProjectileType,Vector3>("ADD_ENEMY_PROJECTILE", AddEnemyProjectile); 
		
		destroyEnemyProjectileCommand = commandFactory.Build<DestroyEnemyProjectileCommand>();
		Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", DestroyEnemyProjectile);
		
		destroyAllEnemyProjectilesCommand = commandFactory.Build<DestroyAllEnemyProjectilesCommand>();
		Messenger.AddListener("DESTROY_ALL_ENEMY_PROJECTILES", destroyAllEnemyProjectilesCommand.Execute);
		Messenger.AddListener("REMOVE_ALL_ACTORS", destroyAllEnemyProjectilesCommand.Execute);
		// Typed messages need a handler with a matching parameter, so the overloads below adapt
		// them to the parameterless Execute.
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", DestroyAllEnemyProjetiles);
		Messenger.AddListener<InternalPaymentDetails>("CONTINUE_GAME", DestroyAllEnemyProjetiles);
		
		enemyProjectileHitPlayerCommand = commandFactory.Build<EnemyProjectileHitPlayerCommand>();
		Messenger.AddListener<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", EnemyProjectileHitPlayer);
		
		destroyNearbyProjectilesCommand = commandFactory.Build<DestroyNearbyProjectilesCommand>();
		Messenger.AddListener<Vector3>("DESTROY_NEARBY_PROJECTILES", DestroyNearByProjectiles);
	}
	
	void AddEnemyProjectile(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition){
		createEnemyProjectileCommand.enemyProjectileType = enemyProjectileType;
		createEnemyProjectileCommand.enemyPosition = enemyPosition;
		createEnemyProjectileCommand.Execute();
	}		
	
	void DestroyEnemyProjectile(TouchedObject touchedObject){
		// Any touched object is passed on, since this handler does no filtering of its own.
		destroyEnemyProjectileCommand.enemyProjectileObj = touchedObject.objectHit;
		destroyEnemyProjectileCommand.Execute();
	}
	
	void DestroyAllEnemyProjetiles(InternalPaymentDetails paymentDetails){
		// The payment details are not used; continuing the game just clears all enemy projectiles.
		destroyAllEnemyProjectilesCommand.Execute();
	}
	
	void DestroyAllEnemyProjetiles(AllowDropCoins allowDropCoins){
		destroyAllEnemyProjectilesCommand.Execute();
	}
	
	void EnemyProjectileHitPlayer(GameObject projectile){
		enemyProjectileHitPlayerCommand.projectile = projectile;
		enemyProjectileHitPlayerCommand.Execute();
	}
	
	void DestroyNearByProjectiles(Vector3 nearPosition){
		destroyNearbyProjectilesCommand.nearPosition = nearPosition;
		destroyNearbyProjectilesCommand.Execute();
	}
}
