using System.Collections.Generic;

/// <summary>
/// Compares UltimateMysteryBoxTreasure keys without boxing them, so dictionaries keyed by it make no garbage.
/// </summary>
public class UltimateMysteryBoxTreasureEnumComparer : IEqualityComparer<UltimateMysteryBoxTreasure>
{
	public static readonly UltimateMysteryBoxTreasureEnumComparer Instance = new UltimateMysteryBoxTreasureEnumComparer();

	public bool Equals(UltimateMysteryBoxTreasure x, UltimateMysteryBoxTreasure y)
	{
		return x == y;
	}

	public int GetHashCode(UltimateMysteryBoxTreasure obj)
	{
		return (int)obj;
	}
}
