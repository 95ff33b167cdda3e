/*
 * Data record for one cutlass: its resource paths, type, display text, ownership and selection
 * flags, and price.
 */
using UnityEngine;

public class PlayerCutlass {

	public string resource;
	public string profileResource;
	public PlayerCutlassType type;
	public string name;
	public string description;
	public string specialAbility;
	public bool isOwned;
	public bool currentlySelected;
	public InternalPaymentType paymentType;
	public UnlockToken unlockToken;
	public int cost;
}
