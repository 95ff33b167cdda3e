using UnityEngine;

/// <summary>
/// State of one grid tile. A struct: TileGridModel copies it out, changes it and writes it back.
/// </summary>
public struct TileGridInfo
{
	public bool inUse;
	public GameObject gameObject;
	public bool exitSwitch;
	public bool throwProjectile;
}
