/// <summary>
/// Cannon boss fight stages in declared order: each phase, its attack, then Complete.
/// </summary>
public enum CannonBossState {
    FirstPhase,
    FirstAttackBoss,
    SecondPhase,
    SecondAttackBoss,
    ThirdPhase,
    ThirdAttackBoss,
    Complete
}
