using System.Collections.Generic;

/// <summary>
/// Compares AreaType keys without boxing them, so dictionaries keyed by it make no garbage.
/// </summary>
public class AreaTypeEnumComparer : IEqualityComparer<AreaType>
{
	public static readonly AreaTypeEnumComparer displayInstance = new AreaTypeEnumComparer();
	public static readonly AreaTypeEnumComparer removeInstance = new AreaTypeEnumComparer();

	public bool Equals(AreaType x, AreaType y)
	{
		return x == y;
	}

	public int GetHashCode(AreaType obj)
	{
		return (int)obj;
	}
}
