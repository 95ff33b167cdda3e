/// <summary>
/// Names the cannon boss's idle, hit, angry, reflect, intro and outro animations.
/// </summary>
public enum CannonBossAnimation {
    BossIdle,
    BossHit,
    BossAngry,
    BossReflect,
    BossIntro,
    BossOutro
}
