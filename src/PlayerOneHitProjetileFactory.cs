/*
 * Fires a one-hit shot. It is built like the cork shot, parented to the pistol at the same local
 * offset, but uses the "PlayerOneHitProjectile" pool, the PlayerOneHitProjectile component and its
 * own sound. The player is then turned toward the shot's end position.
 */
using UnityEngine;

public class PlayerOneHitProjetileFactory {
  [IoC.Inject]
  public PlayerModel playerModel { private get; set; }

  [IoC.Inject]
  public PowerUpModel powerUpModel { private get; set; }

  [IoC.Inject]
  public ObjectPoolModel objectPoolModel { private get; set; }

  [IoC.Inject]
  public PlayerProjectileModel playerProjectileModel { private get; set; }

  public PlayerOneHitProjetileFactory(){}

  public void Create(PlayerProjectile playerProjectile){
    GameObject target = playerProjectile.actorTargeted.actor;

    // The object comes from the injected pool model, not from ObjectPoolModel.instance as in the
    // other factories.
    GameObject projectileObject = objectPoolModel.GetObjectForType("PlayerOneHitProjectile", false);
    projectileObject.transform.parent = playerModel.playerInGamePistol.transform;
    projectileObject.transform.localPosition = new Vector3(-0.0406862f, -0.2481304f, -0.5727487f);

    PlayerOneHitProjectile playerCorkProjectile = projectileObject.GetComponent<PlayerOneHitProjectile>();
    playerCorkProjectile.playerProjectileModel = playerProjectileModel;
    playerCorkProjectile.playerProjectile = playerProjectile;
    playerCorkProjectile.currentTarget = target;
    playerCorkProjectile.playerProjectile = playerProjectile;
    playerCorkProjectile.objectPoolName = "PlayerOneHitProjectile";
    playerCorkProjectile.Init();

    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolOneHitShot);

    // This comes after Init, so endPosition is read from the initialised projectile.
    PlayerLookAtProjectile(playerCorkProjectile.endPosition);
  }

  private void PlayerLookAtProjectile(Vector3 pos){
    Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
  }
}
