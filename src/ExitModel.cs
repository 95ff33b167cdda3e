/// <summary>
/// Plain holder of three integer counters, with no behaviour of its own.
/// </summary>
public class ExitModel
{
	public int pressurePadsCoveredToEndArea;
	public int flipTilesRotatedToEndArea;
	public int triggerCounter;
}
