namespace CannonBoss
{
    /// <summary>
    /// Second phase: two hits win it.
    /// </summary>
    public class CannonBossStateTwo : AbstractCannonBossPhaseState
    {
        protected override AudioType HurtAudio()
        {
            return AudioType.CannonBossHurt2;
        }
    }
}
