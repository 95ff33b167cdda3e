/// <summary>
/// String key for the cutlass purchase message; its value equals its name.
/// </summary>
public class CutlassSelectMessages
{
	public const string PURCHASE_CUTLASS = "PURCHASE_CUTLASS";
}
