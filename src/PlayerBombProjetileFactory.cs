/*
 * Launches the player's bomb at the targeted actor. A pooled "PlayerBombProjectile" object is
 * placed in world space at a fixed offset from the player and given the target and models, then
 * initialised. The player is then turned toward the projectile's end position and the cannon sound
 * is played.
 */
using UnityEngine;

public class PlayerBombProjetileFactory {
  [IoC.Inject]
  public PlayerModel playerModel { private get; set; }

  [IoC.Inject]
  public ActorModel actorModel { private get; set; }

  [IoC.Inject]
  public PlayerProjectileModel playerProjectileModel { private get; set; }

  [IoC.Inject]
  public IGenerateAreaModel generateAreaModel { private get; set; }

  public PlayerBombProjetileFactory(){}

  public void Create(PlayerProjectile playerProjectile){
    GameObject target = playerProjectile.actorTargeted.actor;

    GameObject projectileObject = ObjectPoolModel.instance.GetObjectForType("PlayerBombProjectile", false);
    Vector3 playerPos = playerModel.playerTransform.position;
    // The position is set in world space, as the player's position plus a fixed offset on each
    // axis. The cork and one-hit shots are instead parented to the pistol.
    projectileObject.transform.position = new Vector3(playerPos.x + 0.5978466f, playerPos.y + 0.2149892f, playerPos.z + 0.440032f);

    PlayerBombProjectile playerBombProjectile = projectileObject.GetComponent<PlayerBombProjectile>();
    playerBombProjectile.playerProjectileModel = playerProjectileModel;
    playerBombProjectile.playerProjectile = playerProjectile;
    playerBombProjectile.actorModel = actorModel;
    playerBombProjectile.generateAreaModel = generateAreaModel;
    playerBombProjectile.currentTarget = target;
    playerBombProjectile.objectPoolName = "PlayerBombProjectile";
    playerBombProjectile.Init();

    // This runs after Init, so the look-at uses endPosition as it stands once the projectile is
    // initialised.
    PlayerLookAtProjectile(playerBombProjectile.endPosition);

    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolCannon);
  }

  private void PlayerLookAtProjectile(Vector3 pos){
    Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
  }
}
