/// <summary>
/// Holds a shared float zero constant for use by other code.
/// </summary>
public static class EditorHelpers
{
	public const float Zero = 0f;
}
