using UnityEngine;
using IoC;

/// <summary>
/// The player character prefab's own parts: hands its pistol to PlayerModel, shows or hides the pistol and its cork, and
/// moves the current cutlass to the hand or the body.
/// </summary>
public class PlayerCharacterMediator : MonoBehaviour 
{
	public GameObject pistol;
	public GameObject cork;
	public Transform hand;
	public Transform body;
	
	[Inject] public PlayerModel model { private get; set; }
	
	GameObject cutlass;
	
	// Awake rather than Start: the events come as soon as the character is made or shown (HIDE_PISTOL right after a
	// selection's model is made, CUTLASS_BODY as the player is put in the game).
	public void Awake()
	{
		MonoInjection.Inject(this);
		
		model.playerInGamePistol = pistol;
		
		Messenger.AddListener(PlayerCharacterMessage.SHOW_PISTOL, ShowPistol);
		Messenger.AddListener(PlayerCharacterMessage.HIDE_PISTOL, HidePistol);
		Messenger.AddListener(PlayerCharacterMessage.SHOW_CORK, ShowCork);
		Messenger.AddListener(PlayerCharacterMessage.HIDE_CORK, HideCork);
		Messenger.AddListener<GameObject>(PlayerCharacterMessage.CUTLASS_HAND, CutlassHand);
		Messenger.AddListener<GameObject>(PlayerCharacterMessage.CUTLASS_BODY, CutlassBody);
		Messenger.AddListener(PlayerCharacterMessage.UPDATE_CUTLASS, UpdateCutlass);
	}
	
	public void OnDestroy()
	{
		Messenger.RemoveListener(PlayerCharacterMessage.SHOW_PISTOL, ShowPistol);
		Messenger.RemoveListener(PlayerCharacterMessage.HIDE_PISTOL, HidePistol);
		Messenger.RemoveListener(PlayerCharacterMessage.SHOW_CORK, ShowCork);
		Messenger.RemoveListener(PlayerCharacterMessage.HIDE_CORK, HideCork);
		Messenger.RemoveListener<GameObject>(PlayerCharacterMessage.CUTLASS_HAND, CutlassHand);
		Messenger.RemoveListener<GameObject>(PlayerCharacterMessage.CUTLASS_BODY, CutlassBody);
		Messenger.RemoveListener(PlayerCharacterMessage.UPDATE_CUTLASS, UpdateCutlass);
	}
	
	void ShowPistol()
	{
		pistol.SetActive(true);
	}
	
	void HidePistol()
	{
		pistol.SetActive(false);
	}
	
	void ShowCork()
	{
		cork.SetActive(true);
	}
	
	void HideCork()
	{
		cork.SetActive(false);
	}
	
	void CutlassHand(GameObject player)
	{
		if (player == gameObject)
		{
			PlaceCutlass(hand);
		}
	}
	
	void CutlassBody(GameObject player)
	{
		if (player == gameObject)
		{
			PlaceCutlass(body);
		}
	}
	
	// A swapped weapon (the hammer and back) takes the place of the one this character holds.
	void UpdateCutlass()
	{
		if (cutlass != null)
		{
			PlaceCutlass(cutlass.transform.parent);
		}
	}
	
	void PlaceCutlass(Transform parent)
	{
		if (cutlass != null && cutlass != model.playerCutlassPrefab)
		{
			cutlass.SetActive(false);
		}
		cutlass = model.playerCutlassPrefab;
		cutlass.transform.parent = parent;
		cutlass.transform.localPosition = Vector3.zero;
		cutlass.transform.localEulerAngles = Vector3.zero;
		cutlass.SetActive(true);
	}
}
