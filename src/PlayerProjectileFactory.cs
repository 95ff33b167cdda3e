/*
 * Dispatches a player shot to the cork, bomb or one-hit factory according to the projectile type.
 * A shot is built only when its targeted actor exists.
 */
using UnityEngine;

public class PlayerProjectileFactory : IPlayerProjectileFactory
{  
  [IoC.Inject]
  public PlayerCorkProjetileFactory playerCorkProjetileFactory { private get; set; }

  [IoC.Inject]
  public PlayerBombProjetileFactory playerBombProjetileFactory { private get; set; }
  
  [IoC.Inject]
  public PlayerOneHitProjetileFactory playerOneHitProjetileFactory { private get; set; }

  public PlayerProjectileFactory(){}
  
  public void Create(PlayerProjectile playerProjectile){ 
    GameObject target = playerProjectile.actorTargeted.actor;

    // A request whose target is null is dropped without any effect. A projectileType without a
    // case also does nothing.
    if(target != null){
      switch(playerProjectile.projectileType){
        case PlayerProjectileType.Cork:
          playerCorkProjetileFactory.Create(playerProjectile);
          break;
        case PlayerProjectileType.Bomb:
          playerBombProjetileFactory.Create(playerProjectile);
          break;  
        case PlayerProjectileType.OneHit:
          playerOneHitProjetileFactory.Create(playerProjectile);
          break;
      }
    }
  }
}
