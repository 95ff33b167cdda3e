/*
 * Builds a cannon boss from the "CannonBoss" pool. It is placed under actorData.parent at
 * actorData.position, and the shared models are given to its script before Init. Each of its three
 * cannon objects is then set up. Only the boss script is returned; the cannons reach actorModel
 * through AddActor, registered under whatever area is current at that moment.
 */
using UnityEngine;
using CannonBoss;

public class CannonBossFactory : IActorFactory
{
	[IoC.Inject]
	public CannonBossModel cannonBossModel { private get; set; }

	[IoC.Inject]
	public ComboModel comboModel { private get; set; }
	
	[IoC.Inject]
	public ActorModel actorModel { private get; set; }
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }	
	
	public IActor Create( ActorData actorData )
	{
		string objectPoolName = "CannonBoss";
		GameObject cannonBossEnemy = ObjectPoolModel.instance.GetObjectForType( objectPoolName, false );
		cannonBossEnemy.transform.parent = actorData.parent;
		cannonBossEnemy.transform.localPosition = actorData.position;
		
		CannonBossEnemy cannonBossEnemyScript = cannonBossEnemy.GetComponent<CannonBossEnemy>();
		cannonBossEnemyScript.cannonBossModel = cannonBossModel;
		cannonBossEnemyScript.comboModel = comboModel;
		cannonBossEnemyScript.actorType = actorData.actorType;
		cannonBossEnemyScript.dropCoin = true;
		cannonBossEnemyScript.coinOffset = Vector3.zero;
		cannonBossEnemyScript.objectPoolName = objectPoolName;
		// Runs after every field above is assigned, so Init already sees the models, actor type,
		// coin settings and pool name.
		cannonBossEnemyScript.Init();
		
		CreateCannon( cannonBossEnemyScript.leftCannon );
		CreateCannon( cannonBossEnemyScript.middleCannon );
		CreateCannon( cannonBossEnemyScript.rightCannon );

		return cannonBossEnemyScript;
	}
	
	/// <summary>
	/// Gives the cannon the boss model and the fixed CannonBossCannon actor type, initialises it,
	/// and registers it with actorModel. generateAreaModel.currentArea is read at call time.
	/// </summary>
	private void CreateCannon( GameObject cannon )
	{
		CannonBossCannon cannonBossCannon = cannon.GetComponent<CannonBossCannon>();	
		cannonBossCannon.cannonBossModel = cannonBossModel;
		cannonBossCannon.actorType = ActorType.CannonBossCannon;
		cannonBossCannon.Init();
		
		GameObject generateArea = generateAreaModel.currentArea.gameObject;
		actorModel.AddActor( cannonBossCannon, generateArea );
	}
}
