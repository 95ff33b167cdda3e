/// <summary>
/// None is 0, so an actor whose projectile is not set throws nothing.
/// </summary>
public enum EnemyProjectileType {
    None,
    CurvingRock,
    Coconut,
    Banana,
    CannonBoss,
    CoconutBossLeft,
    CoconutBossMiddle,
    CoconutBossRight,
    Rebound,
    Boulder,
    Orb
}
