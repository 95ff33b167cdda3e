/*
 * Tracks each player projectile in two lists at once: it leaves the first when RemoveProjectile is
 * called, and the second when its hit is reported.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerProjectileModel {

	public PlayerProjectileType projectileType;

	private List<PlayerProjectile> projectilesNotYetThrown = new List<PlayerProjectile>();
	private List<PlayerProjectile> projectilesNotHit = new List<PlayerProjectile>();

	public void AddProjectile(PlayerProjectile playerProjectile){
		projectilesNotYetThrown.Add(playerProjectile);
		projectilesNotHit.Add(playerProjectile);
	}

	public void RemoveProjectile(PlayerProjectile playerProjectile){
		projectilesNotYetThrown.Remove(playerProjectile);
	}

	public void ProjectileHit(PlayerProjectile playerProjectile){
		projectilesNotHit.Remove(playerProjectile);
		Messenger.Broadcast("PLAYER_PROJECTILE_HIT");
	}

	public bool ProjectilesEmpty(){
		return projectilesNotYetThrown.Count <= 0 ? true : false;
	}

	/// <summary>
	/// Returns true when the not-hit list is empty, that is, once every added projectile has been
	/// reported hit.
	/// </summary>
	public bool ProjectilesAwaitingToHit(){
		return projectilesNotHit.Count <= 0 ? true : false;
	}

	/// <summary>
	/// Throws on an empty list, so check ProjectilesEmpty first.
	/// </summary>
	public PlayerProjectile GetProjectile(){
		return projectilesNotYetThrown[0];
	}


}
