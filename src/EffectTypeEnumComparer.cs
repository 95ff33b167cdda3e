using System.Collections.Generic;

/// <summary>
/// Compares EffectType keys without boxing them, so dictionaries keyed by it make no garbage.
/// </summary>
public class EffectTypeEnumComparer : IEqualityComparer<EffectType>
{
	public static readonly EffectTypeEnumComparer Instance = new EffectTypeEnumComparer();

	public bool Equals(EffectType x, EffectType y)
	{
		return x == y;
	}

	public int GetHashCode(EffectType obj)
	{
		return (int)obj;
	}
}
