/*
 * Tells every enemy projectile the model holds that it was destroyed with clearAll set, empties
 * the model, and then asks for an area-complete check.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections.Generic;

public class DestroyAllEnemyProjectilesCommand : ICommand {
	
	[Inject]
	public EnemyProjectilesModel model { private get; set; }
	
	public void Execute () {
		List<GameObject> projectiles = model.GetAllProjectiles ();
		
		for (int i = 0; i < projectiles.Count; i++) {
			GameObject projectile = projectiles [i];
			
			// Entries may already be destroyed Unity objects, which compare equal to null, so they
			// are skipped.
			if (projectile != null) {
				IEnemyProjectile enemyProjectile = projectile.GetComponent (typeof(IEnemyProjectile)) as IEnemyProjectile;
				enemyProjectile.EnemyProjectileDestroyed (true);
			}
		}
		
		// The area-complete check is broadcast only after the model has been cleared.
		model.ClearEnemy ();
		
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
