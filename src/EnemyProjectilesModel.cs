/*
 * Keeps one list of live enemy projectile GameObjects that callers add to, remove from, test
 * membership against, clear and check for emptiness; GetAllProjectiles returns the live list.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyProjectilesModel {
	
	private List<GameObject> enemyProjectiles = new List<GameObject>();
	
	public void AddProjectile( GameObject projectile ){
		enemyProjectiles.Add( projectile );
	}
	
	public void RemoveProjectile( GameObject projectile ){
		enemyProjectiles.Remove( projectile );
	}

    public List<GameObject> GetAllProjectiles()
    {
        return enemyProjectiles;
    }
	
	public bool IsEnemyProjectile( GameObject obj ){
		return enemyProjectiles.Contains( obj );
	}

    public void ClearEnemy()
    {
        enemyProjectiles.Clear();
    }

	public bool ProjectilesEmpty(){
		return enemyProjectiles.Count <= 0 ? true : false;
	}
}
