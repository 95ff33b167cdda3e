namespace CannonBoss
{
    /// <summary>
    /// Third phase: three hits win it.
    /// </summary>
    public class CannonBossStateThree : AbstractCannonBossPhaseState
    {
        protected override AudioType HurtAudio()
        {
            return AudioType.CannonBossHurt3;
        }
    }
}
