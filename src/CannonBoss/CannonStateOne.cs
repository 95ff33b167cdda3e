namespace CannonBoss
{
    /// <summary>
    /// A cannon in the first phase; it fires 2 seconds after the phase starts or a miss.
    /// </summary>
    public class CannonStateOne : AbstractCannonPhaseState
    {
        protected override float FireDelay()
        {
            return 2f;
        }
    }
}
