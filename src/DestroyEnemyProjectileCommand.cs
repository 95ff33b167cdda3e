/*
 * Handles a touch on an enemy projectile: if the object is a projectile the model tracks and no
 * combo is running, it destroys it, turns the player toward it, plays the slash animation, and
 * pauses touch input briefly. Removal from the model depends on the projectile's own
 * CanBeDestroyed answer. The area-complete check runs only when touch is re-enabled.
 */
using UnityEngine;
using Command;
using IoC;

public class DestroyEnemyProjectileCommand : ICommand {
	
	[Inject]
	public TouchManager touchManager { private get; set; }
	
	[Inject]
	public EnemyProjectilesModel model { private get; set; }
	
	[Inject]
	public ComboModel comboModel { private get; set; }
	
	public GameObject enemyProjectileObj { private get; set; }
	
	public void Execute () {
		
		// All three must hold: the model knows the object, the object still exists, and the combo
		// amount is zero; otherwise the touch does nothing.
		if(model.IsEnemyProjectile(enemyProjectileObj) && enemyProjectileObj.gameObject != null 
			&& comboModel.GetComboAmount() == 0)
		{
			IEnemyProjectile enemyProjectile = enemyProjectileObj.GetComponent(typeof(IEnemyProjectile)) as IEnemyProjectile;
			enemyProjectile.EnemyProjectileDestroyed();
			
			PlayerLookAtProjectile (enemyProjectileObj.transform.position);
			
			Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
			
			// The base projectile class answers true here, so subclasses that return false stay in
			// the model after being hit.
			if(enemyProjectile.CanBeDestroyed())
			{
				model.RemoveProjectile(enemyProjectileObj);
			}
			
			// Touch is blocked for 0.1 seconds; the coroutine re-enables it and only then
			// broadcasts the area-complete check.
			touchManager.allowTouch = false;
			Coroutiner.StartCoroutine (AllowTouch ());
		}
	}
	
	
	void PlayerLookAtProjectile (Vector3 pos)
	{
		Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT_PROJECTILE", pos);
	}

	
	System.Collections.IEnumerator AllowTouch ()
	{
		yield return new WaitForSeconds (0.1f);
		
		touchManager.allowTouch = true;
		
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
