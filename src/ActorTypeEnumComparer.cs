using System.Collections.Generic;

/// <summary>
/// Compares ActorType keys without boxing them, so dictionaries keyed by it make no garbage.
/// </summary>
public class ActorTypeEnumComparer : IEqualityComparer<ActorType>
{
	public static readonly ActorTypeEnumComparer modelInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer dataInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer dataMissionInstance = new ActorTypeEnumComparer();

	public bool Equals(ActorType x, ActorType y)
	{
		return x == y;
	}

	public int GetHashCode(ActorType obj)
	{
		return (int)obj;
	}
}
