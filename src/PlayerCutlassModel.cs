/*
 * Keeps the list of PlayerCutlass objects and answers questions about them by PlayerCutlassType.
 * Lookups return the first entry of a type. Ownership is set on the object in memory and also
 * persisted through permanentDataService. Display text is fetched from Localization using a key
 * picked per type. Fixed hand and body placements and a hammer resource path are exposed as public
 * fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PlayerCutlassModel{
	/// <summary>
	/// Two position and Euler-rotation pairs, one for the hand and one for the body; these are
	/// plain fields, so other code can overwrite them.
	/// </summary>
	public Vector3 cutlassHandPosition = new Vector3(-0.1750775f,0.0005601653f,-0.158745f);
	public Vector3 cutlassHandRotation = new Vector3(0f,180f,0f);
	public Vector3 cutlassBodyPosition = new Vector3(-0.4665184f,0.2692242f,0.3131853f);
	public Vector3 cutlassBodyRotation = new Vector3(71.5691f,101.5468f,134.7084f);

	/// <summary>
	/// Resource path of the hammer prefab.
	/// </summary>
	public readonly string hammerResource = "Prefabs/PlayerCutlasses/CP_HER_Hammer";

	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get; set;}

	/// <summary>
	/// No duplicate check: lookups find only the first cutlass added for a type.
	/// </summary>
	public void AddPlayerCutlass(PlayerCutlass cutlass){
		playerCutlasses.Add(cutlass);
	}
	
	/// <summary>
	/// Returns null when no cutlass of that type was added.
	/// </summary>
	public PlayerCutlass GetPlayerCutlass(PlayerCutlassType cutlassType){
		foreach(PlayerCutlass playerCutlass in playerCutlasses){
			if(playerCutlass.type == cutlassType){
				return playerCutlass;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the internal list, not a copy.
	/// </summary>
	public List<PlayerCutlass> GetAllPlayerCutlasses(){
		return playerCutlasses;
	}

	/// <summary>
	/// Marks and persists only the first matching cutlass; if none exists, nothing is marked or
	/// saved.
	/// </summary>
	public void OwnCutlass(PlayerCutlassType cutlassType){
		foreach(PlayerCutlass cutlass in playerCutlasses){
			if(cutlass.type == cutlassType){
				cutlass.isOwned = true;
				permanentDataService.SetPlayerCutlassOwned(cutlassType);
				break;
			}
		}
	}

	#region Text
	/// <summary>
	/// A type with no case leaves key null, and that null is what gets passed to Localization; the
	/// description and ability getters below follow the same pattern.
	/// </summary>
	public String GetName(PlayerCutlassType type){
		String key = null;
		switch(type){
		case PlayerCutlassType.Wooden: key = "playerCutlassWoodName"; break;
		case PlayerCutlassType.Trident: key = "playerCutlassTridentName"; break;
		case PlayerCutlassType.FishingRod: key = "playerCutlassFishingRodName"; break;
		case PlayerCutlassType.Telescope: key = "playerCutlassTelescopeName"; break;
		case PlayerCutlassType.Ukelele: key = "playerCutlassUkeleleName"; break;
		case PlayerCutlassType.RollingPin: key = "playerCutlassRollingPinName"; break;
		case PlayerCutlassType.Steal: key = "playerCutlassStealName"; break;
		case PlayerCutlassType.Candy: key = "playerCutlassCandyName"; break;
		case PlayerCutlassType.Samuri: key = "playerCutlassSamuriName"; break;
		case PlayerCutlassType.Legend: key = "playerCutlassLegendName"; break;
		}
		return Localization.instance.Get(key);
	}
	
	public String GetDescription(PlayerCutlassType type){
		String key = null;
		switch(type){
		case PlayerCutlassType.Wooden: key = "playerCutlassWoodDescription"; break;
		case PlayerCutlassType.Trident: key = "playerCutlassTridentDescription"; break;
		case PlayerCutlassType.FishingRod: key = "playerCutlassFishingRodDescription"; break;
		case PlayerCutlassType.Telescope: key = "playerCutlassTelescopeDescription"; break;
		case PlayerCutlassType.Ukelele: key = "playerCutlassUkeleleDescription"; break;
		case PlayerCutlassType.RollingPin: key = "playerCutlassRollingPinDescription"; break;
		case PlayerCutlassType.Steal: key = "playerCutlassStealDescription"; break;
		case PlayerCutlassType.Candy: key = "playerCutlassCandyDescription"; break;
		case PlayerCutlassType.Samuri: key = "playerCutlassSamuriDescription"; break;
		case PlayerCutlassType.Legend: key = "playerCutlassLegendDescription"; break;
		}
		return Localization.instance.Get(key);
	}
	
	public String GetSpecialAbility(PlayerCutlassType type){
		String key = null;
		switch(type){
		case PlayerCutlassType.Wooden: key = "playerCutlassWoodSpecialAbility"; break;
		case PlayerCutlassType.Trident: key = "playerCutlassTridentSpecialAbility"; break;
		case PlayerCutlassType.FishingRod: key = "playerCutlassFishingRodSpecialAbility"; break;
		case PlayerCutlassType.Telescope: key = "playerCutlassTelescopeSpecialAbility"; break;
		case PlayerCutlassType.Ukelele: key = "playerCutlassUkeleleSpecialAbility"; break;
		case PlayerCutlassType.RollingPin: key = "playerCutlassRollingPinSpecialAbility"; break;
		case PlayerCutlassType.Steal: key = "playerCutlassStealSpecialAbility"; break;
		case PlayerCutlassType.Candy: key = "playerCutlassCandySpecialAbility"; break;
		case PlayerCutlassType.Samuri: key = "playerCutlassSamuriSpecialAbility"; break;
		case PlayerCutlassType.Legend: key = "playerCutlassLegendSpecialAbility"; break;
		}
		return Localization.instance.Get(key);
	}
	#endregion

	/// <summary>
	/// Filled only through AddPlayerCutlass.
	/// </summary>
	List<PlayerCutlass> playerCutlasses = new List<PlayerCutlass>();
}
