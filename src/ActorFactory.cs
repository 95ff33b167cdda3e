/*
 * Routes each actor spawn request to the sub-factory that builds that kind of actor, chosen by
 * actorData.actorType. Every sub-factory arrives through property injection, so all of them must
 * be set before Create is first called; a property left unset throws NullReferenceException when
 * its case is reached. The sub-factories do the pooling, parenting and initialisation themselves,
 * and this class only picks one and forwards the same ActorData. Several properties have names
 * that differ from the actor type they serve, so the switch, not the property name, shows which
 * type goes where.
 */
using UnityEngine;

public class ActorFactory : IActorFactory
{   
  //Boss
  [IoC.Inject]
  public CannonBossFactory cannonBossFactory {private get; set;}

  //Blocked
  [IoC.Inject]
  public ActorSmashableCrateFactory actorCrateFactory { private get; set; }
  
  //Slide
  [IoC.Inject]
  public DailyChallengeSlideFactory actorTileSlideFactory { private get; set; }
  
  //Dynamic
  [IoC.Inject]
  public ActorPressurePadFactory actorPressurePadFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.Exit; that factory has no injected models of its own.
  /// </summary>
  [IoC.Inject]
  public ActorExitFactory actorExitFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.Wall; it builds an ActorBlockedHit from the "Wall" pool.
  /// </summary>
  [IoC.Inject]
  public ActorWallHitFactory actorWallHitFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.TreasureChest and hands its own injected player model to each chest it
  /// builds.
  /// </summary>
  [IoC.Inject]
  public ActorChestFactory actorChestFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.SmashableBarrel despite the name; it draws from the "Barrel" pool.
  /// </summary>
  [IoC.Inject]
  public ActorSmashableBarrelFactory actorSmashableBlockFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.ShakingCactus.
  /// </summary>
  [IoC.Inject]
  public ActorShakingCactusFactory actorShakingCactusFactory { private get; set; }

  //Track
  [IoC.Inject]
  public ActorHorizontalThreeGridTrackFactory actorHorizontalThreeGridTrackFactory { private get; set; }

  [IoC.Inject]
  public ActorHorizontalNineGridTrackFactory actorHorizontalNineGridTrackFactory { private get; set; }

  //Static
  [IoC.Inject]
  public EnemyStaticFactory enemyStaticFactory { private get; set; }
  
  /// <summary>
  /// Serves ActorType.StaticDoubleHit; that factory passes power-up and combo models to the enemy.
  /// </summary>
  [IoC.Inject]
  public EnemyStaticDoubleHitFactory enemyStaticDoubleHitFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.StaticThreeHit, with the same power-up and combo models as the double-hit
  /// factory.
  /// </summary>
  [IoC.Inject]
  public EnemyStaticThreeHitFactory enemyStaticThreeHitFactory { private get; set; }

  [IoC.Inject]
  public EnemyWithShieldFactory enemyWithShieldFactory { private get; set; }

  [IoC.Inject]
  public EnemyBombFactory enemyBombFactory { private get; set; }

  [IoC.Inject]
  public EnemyBombTranslateFactory enemyBombTranslateFactory { private get; set; }

  [IoC.Inject]
  public EnemyBombOrbitFactory enemyBombOrbitFactory { private get; set; }

  [IoC.Inject]
  public EnemyBombOnChainFactory enemyBombOnChainFactory { private get; set; }

  [IoC.Inject]
  public EnemyFireWallFactory enemyFireWallFactory { private get; set; }

  [IoC.Inject]
  public EnemyMageFactory enemyMageFactory { private get; set; }
  
  [IoC.Inject]
  public EnemyTrapDoorFactory enemyTrapDoorFactory { private get; set; }
  
  [IoC.Inject]
  public EnemyWithShieldBombFactory enemyWithShieldBombFactory { private get; set; }

  /// <summary>
  /// Serves ActorType.Projectile, which is the enemy kind; player shots go through
  /// PlayerProjectileFactory instead.
  /// </summary>
  [IoC.Inject]
  public EnemyProjectileFactory enemyProjectileFactory { private get; set; }
  
  [IoC.Inject]
  public EnemyCannonFactory enemyCannonFactory { private get; set; }

  [IoC.Inject]
  public EnemyWithShieldProjectileFactory enemyWithShieldProjectileFactory { private get; set; }

  [IoC.Inject]
  public EnemyWithShieldBombProjectileFactory enemyWithShieldBombProjectileFactory { private get; set; }

  [IoC.Inject]
  public EnemyCoinCollectorFactory enemyCoinCollectorFactory { private get; set; }

  [IoC.Inject]
  public ActorSplatFactory actorSplatFactory { private get; set; }

  [IoC.Inject]
  public ActorExplodingBarrelFactory actorExplodingBarrelFactory { private get; set; }

  [IoC.Inject]
  public EnemyVenusFlyTrapFactory enemyVenusFlyTrapFactory {private get; set;}

  /// <summary>
  /// Named as an enemy factory but typed as ActorFlipTileFactory; it serves ActorType.FlipTile.
  /// </summary>
  [IoC.Inject]
  public ActorFlipTileFactory enemyFlipTileFactory { private get; set; }

  [IoC.Inject]
  public EnemyExplodingPlantFactory enemyExplodingPlantFactory {private get; set;}

  [IoC.Inject]
  public EnemyTotemPillaFactory enemyTotemPillaFactory {private get; set;}

  [IoC.Inject]
  public EnemyTotemBlockSpikedFactory enemyTotemBlockSpikedFactory {private get; set;}

  [IoC.Inject]
  public EnemyBaboonFactory enemyBaboonFactory {private get; set;}

  [IoC.Inject]
  public ActorWarpBoxFactory actorWarpBoxFactory {private get; set;}

  [IoC.Inject]
  public EnemyMineCartFactory enemyMineCartFactory {private get; set;}

  public ActorFactory(){}

  /// <summary>
  /// Each case forwards the ActorData unchanged, and the shown sub-factories copy actorType from it
  /// onto the actor they build.
  /// </summary>
  public IActor Create(ActorData actorData)  { 
    switch(actorData.actorType){
      case ActorType.CannonBoss:
        return cannonBossFactory.Create(actorData);
      // The three static enemy variants each have their own factory and their own pool object.
      case ActorType.Static:
        return enemyStaticFactory.Create(actorData);
      case ActorType.StaticDoubleHit:
        return enemyStaticDoubleHitFactory.Create(actorData);
      case ActorType.StaticThreeHit:
        return enemyStaticThreeHitFactory.Create(actorData);
      // TileSlide goes to the daily-challenge slide factory, which picks a random slide piece
      // rather than a fixed pool object.
      case ActorType.TileSlide:
        return actorTileSlideFactory.Create(actorData);
      case ActorType.Exit:
        return actorExitFactory.Create(actorData);
      case ActorType.PressurePad:
        return actorPressurePadFactory.Create(actorData);
      // Crate uses the smashable crate factory, pooled as "SmashableCrate".
      case ActorType.Crate:
        return actorCrateFactory.Create(actorData);
      case ActorType.HorizontalThreeGridTrack:
        return actorHorizontalThreeGridTrackFactory.Create(actorData);
      case ActorType.HorizontalNineGridTrack:
        return actorHorizontalNineGridTrackFactory.Create(actorData);
      // Each bomb variant (plain, orbit, translate and on chain) has a separate factory.
      case ActorType.Bomb:
        return enemyBombFactory.Create(actorData);
      case ActorType.BombOrbit:
        return enemyBombOrbitFactory.Create(actorData);
      case ActorType.BombTranslate:
        return enemyBombTranslateFactory.Create(actorData);
      // Each combination of a shield with a bomb, a projectile or both has its own factory.
      case ActorType.Shield:
        return enemyWithShieldFactory.Create(actorData);
      case ActorType.ShieldBomb:
        return enemyWithShieldBombFactory.Create(actorData);
      case ActorType.ShieldProjectile:
        return enemyWithShieldProjectileFactory.Create(actorData);
      case ActorType.ShieldBombProjectile:
        return enemyWithShieldBombProjectileFactory.Create(actorData);
      case ActorType.Mage:
        return enemyMageFactory.Create(actorData);
      case ActorType.TrapDoor:
        return enemyTrapDoorFactory.Create(actorData);
      case ActorType.Cannon:
        return enemyCannonFactory.Create(actorData);
      case ActorType.CoinCollector:
        return enemyCoinCollectorFactory.Create(actorData);
      case ActorType.BombOnChain:
        return enemyBombOnChainFactory.Create(actorData);
      case ActorType.FireWall:
        return enemyFireWallFactory.Create(actorData);
      case ActorType.VenusFlyTrap:
        return enemyVenusFlyTrapFactory.Create(actorData);
      case ActorType.ExplodingPlant:
        return enemyExplodingPlantFactory.Create(actorData);
      case ActorType.Splat:
        return actorSplatFactory.Create(actorData);
      case ActorType.SmashableBarrel:
        return actorSmashableBlockFactory.Create(actorData);
      case ActorType.TreasureChest:
        return actorChestFactory.Create(actorData);
      // The case name is spelled as the ActorType enum spells it.
      case ActorType.ExploadableBarrel:
        return actorExplodingBarrelFactory.Create(actorData);
      case ActorType.FlipTile:
        return enemyFlipTileFactory.Create(actorData);
      case ActorType.Wall:
        return actorWallHitFactory.Create(actorData);
      case ActorType.Projectile:
        return enemyProjectileFactory.Create(actorData);
      case ActorType.ShakingCactus:
        return actorShakingCactusFactory.Create(actorData);
      case ActorType.TotemPilla:
        return enemyTotemPillaFactory.Create(actorData);
      case ActorType.TotemBlockSpiked:
        return enemyTotemBlockSpikedFactory.Create(actorData);
      case ActorType.Baboon:
        return enemyBaboonFactory.Create(actorData);
      case ActorType.WarpBox:
        return actorWarpBoxFactory.Create(actorData);
      // Both mine cart types fall through to one factory, which receives actorData with the actor
      // type unchanged.
      case ActorType.MineCart3:
      case ActorType.MineCart9:
        return enemyMineCartFactory.Create(actorData);
      // An actor type without a case yields null instead of throwing, so the caller gets no actor
      // for it.
      default:
        return null;
    }
  }
}
