using UnityEngine;

/// <summary>
/// Plain data record for one character: its resources and text, ownership and selection flags, and
/// its unlock and payment terms.
/// </summary>
public class PlayerCharacter
{
	public string resource;
	public string profileResource;
	public PlayerCharacterType playerCharacterType;
	public string name;
	public string description;
	public string specialAbility;
	public bool isOwned;
	public bool currentlySelected;
	public bool socialLikeToUnlock;
	public InternalPaymentType paymentType;
	public UnlockToken unlockToken;
	public int cost;
}
