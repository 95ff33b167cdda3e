/*
 * Fires a cork shot: a pooled "PlayerCorkProjectile" object is attached to the player's pistol,
 * given its target and the projectile model, and initialised. The pop sound plays, and the player
 * is turned toward the shot's end position.
 */
using UnityEngine;

public class PlayerCorkProjetileFactory {
  [IoC.Inject]
  public PlayerModel playerModel { private get; set; }

  [IoC.Inject]
  public PowerUpModel powerUpModel { private get; set; }

  [IoC.Inject]
  public PlayerProjectileModel playerProjectileModel { private get; set; }

  public PlayerCorkProjetileFactory(){}

  public void Create(PlayerProjectile playerProjectile){
    // PlayerProjectileFactory calls this only when the target is non-null.
    GameObject target = playerProjectile.actorTargeted.actor;

    GameObject projectileObject = ObjectPoolModel.instance.GetObjectForType("PlayerCorkProjectile", false);
    // Parented to the pistol at a fixed local offset, so the start point follows the pistol's
    // transform.
    projectileObject.transform.parent = playerModel.playerInGamePistol.transform;
    projectileObject.transform.localPosition = new Vector3(-0.0406862f, -0.2481304f, -0.5727487f);

    PlayerCorkProjectile playerCorkProjectile = projectileObject.GetComponent<PlayerCorkProjectile>();
    playerCorkProjectile.playerProjectileModel = playerProjectileModel;
    playerCorkProjectile.playerProjectile = playerProjectile;
    playerCorkProjectile.currentTarget = target;
    playerCorkProjectile.playerProjectile = playerProjectile;
    playerCorkProjectile.objectPoolName = "PlayerCorkProjectile";
    playerCorkProjectile.Init();

    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolPop);

    // This comes after Init, so endPosition is read from the initialised projectile.
    PlayerLookAtProjectile(playerCorkProjectile.endPosition);
  }

  private void PlayerLookAtProjectile(Vector3 pos){
    Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
  }
}
