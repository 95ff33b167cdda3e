/// <summary>
/// Immutable float x and z pair; both fields are set only by the constructor.
/// </summary>
public struct TileGridKey
{
	public readonly float x;
	public readonly float z;
	
	public TileGridKey(float x, float z)
	{
		this.x = x;
		this.z = z;
	}
}
