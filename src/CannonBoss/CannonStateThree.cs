namespace CannonBoss
{
    /// <summary>
    /// A cannon in the third phase; it fires 1 second after the phase starts or a miss.
    /// </summary>
    public class CannonStateThree : AbstractCannonPhaseState
    {
        protected override float FireDelay()
        {
            return 1f;
        }
    }
}
