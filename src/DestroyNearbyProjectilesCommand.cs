/*
 * Destroys every enemy projectile within DISTANCE of nearPosition, removes each from the model,
 * and then asks for an area-complete check.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections.Generic;

public class DestroyNearbyProjectilesCommand : ICommand {
	
	const int DISTANCE = 1;
	
	[Inject]
	public EnemyProjectilesModel model { private get; set; }
	
	public Vector3 nearPosition { private get; set; }
	
	public void Execute () {
		
		List<GameObject> projectiles = model.GetAllProjectiles ();
		
		// Iterating a copy means removing from the model inside the loop cannot break the
		// enumeration, even if the returned list is the model's own.
		foreach (var projectile in projectiles.ToArray()) {
			
			var projectilePosition = projectile.transform.position;
			// DISTANCE is 1 world unit around nearPosition.
			var isNear = Distance.IsWithinDistance(nearPosition, projectilePosition, DISTANCE);
			
			if (isNear) {
				var enemyProjectile = projectile.GetComponent<EnemyProjectileBase>();
				enemyProjectile.EnemyProjectileDestroyed ();
				model.RemoveProjectile(projectile);
			}
		}
		
		
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
