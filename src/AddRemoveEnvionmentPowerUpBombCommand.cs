/*
 * While the player-projectile bomb power-up is not in use, places a pooled CannonGunBomb at a
 * fixed local spot inside the current area. Once the power-up is in use, it returns the bomb to
 * the pool.
 */
using UnityEngine;
using IoC;

public class AddRemoveEnvionmentPowerUpBombCommand : Command.ICommand
{
	[Inject]public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject ]public PowerUpModel powerUpModel { private get; set; }

	[Inject ]public IGenerateAreaModel generateAreaModel { private get; set; }

	private GameObject bomb;

	public void Execute(){
		if(powerUpModel.playerProjectileBomb == PowerUpInUse.NotInUse)
		{
			// The bomb is kept between executions, so a repeat call only moves the existing bomb
			// into the current area.
			if(bomb == null)
			{
				bomb = objectPoolModel.GetObjectForType("CannonGunBomb", false);
			}

			bomb.transform.parent = generateAreaModel.currentArea.transform;
			bomb.transform.localPosition = new Vector3(0.9576682f,0.2504580f,-4.131681f);
		}
		else{
			if(bomb != null)
			{
				objectPoolModel.PoolObject(bomb, "CannonGunBomb");
				bomb = null;
			}
		}
	}
}
