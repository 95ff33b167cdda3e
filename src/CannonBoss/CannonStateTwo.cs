namespace CannonBoss
{
    /// <summary>
    /// A cannon in the second phase; it fires 1.5 seconds after the phase starts or a miss.
    /// </summary>
    public class CannonStateTwo : AbstractCannonPhaseState
    {
        protected override float FireDelay()
        {
            return 1.5f;
        }
    }
}
