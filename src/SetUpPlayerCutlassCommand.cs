/*
 * Registers the fixed cutlass catalogue in PlayerCutlassModel through eleven Create calls, from
 * Wooden to Hammer, in the order Execute lists them. Each entry gets a prefab path, a profile
 * resource, name, description and special-ability text looked up in the model by type, a payment
 * type, a cost and an owned flag. Ownership comes from permanentDataService for every entry except
 * Wooden, whose override marks it owned.
 */
using IoC;
using Models;
using Command;

public class SetUpPlayerCutlassCommand : ICommand
{
	[Inject]
	public PlayerCutlassModel model
	{
		private get;
		set;
	}

	[Inject]
	public IPermanentDataService permanentDataService
	{
		private get;
		set;
	}

	public void Execute()
	{
		PlayerCutlassType playerCutlassType;
		string resource;
		string profileResource;
		string name;
		string description;
		string specialAbility;
		
		// Wooden is free (payment type Other, cost 0) and is the only entry created with
		// isOwnedOverride set to true.
		playerCutlassType = PlayerCutlassType.Wooden;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_02";
		profileResource = "SWO_01";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);
		
		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.Other, 0, true);

		// trident
		playerCutlassType = PlayerCutlassType.Trident;
		// The trident and the fishing rod below each cost 15 in premium currency.
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_09";
		profileResource = "SWO_09";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.PremiumCurrency, 15);

		// fishingrod
		playerCutlassType = PlayerCutlassType.FishingRod;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_10";
		profileResource = "SWO_10";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.PremiumCurrency, 15);

		// Telescope
		playerCutlassType = PlayerCutlassType.Telescope;
		// The telescope costs 30 in premium currency, the highest premium price. The ukelele and
		// rolling pin that follow cost 25 each.
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_08";
		profileResource = "SWO_08";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.PremiumCurrency, 30);

		// Ukelele
		playerCutlassType = PlayerCutlassType.Ukelele;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_06";
		profileResource = "SWO_06";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.PremiumCurrency, 25);

		// Rolling Pin
		playerCutlassType = PlayerCutlassType.RollingPin;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_07";
		profileResource = "SWO_07";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.PremiumCurrency, 25);

		// Steal
		playerCutlassType = PlayerCutlassType.Steal;
		// Soft-currency prices rise across the entries: 10,000 here, then 15,000 for Candy and
		// 30,000 for Samuri.
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_01";
		profileResource = "SWO_02";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.SoftCurrency, 10000);

		// Candy
		playerCutlassType = PlayerCutlassType.Candy;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_03";
		profileResource = "SWO_03";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.SoftCurrency, 15000);

		// Samuri
		playerCutlassType = PlayerCutlassType.Samuri;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_04";
		profileResource = "SWO_04";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.SoftCurrency, 30000);

		// Legend
		playerCutlassType = PlayerCutlassType.Legend;
		resource = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_05";
		profileResource = "SWO_05";
		name = model.GetName(playerCutlassType);
		description = model.GetDescription(playerCutlassType);
		specialAbility = model.GetSpecialAbility(playerCutlassType);

		// Legend is the only entry bought with unlock tokens: 75 of CutlassToken, with no
		// ownership override.
		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.UnlockToken, 75, false, UnlockToken.CutlassToken);

		// Hammer
		resource = "Prefabs/PlayerCutlasses/CP_HER_Hammer";
		// Hammer gets empty profile and text strings instead of model lookups, and a cost of 0
		// with payment type Other. Unlike Wooden, its owned flag still comes from saved data.
		profileResource = string.Empty;
		playerCutlassType = PlayerCutlassType.Hammer;
		name = string.Empty;
		description = string.Empty;
		specialAbility = string.Empty;

		Create(resource, profileResource, playerCutlassType, name, description, specialAbility, InternalPaymentType.Other, 0);
	}

	private void Create(string resource, string profileResource, PlayerCutlassType type, string name, string description, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, UnlockToken token = UnlockToken.None)
	{
		PlayerCutlass playerCutlass = new PlayerCutlass();
		playerCutlass.resource = resource;
		playerCutlass.profileResource = profileResource;
		playerCutlass.type = type;
		playerCutlass.name = name;
		playerCutlass.description = description;
		playerCutlass.specialAbility = specialAbility;
		playerCutlass.paymentType = paymentType;
		// When the override is true, the ternary takes the true branch and never queries permanent
		// data.
		playerCutlass.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerCutlassOwned(type);
		playerCutlass.cost = cost;
		// The token defaults to UnlockToken.None, so only callers that pass a token set one; here
		// that is just Legend.
		playerCutlass.unlockToken = token;
		
		model.AddPlayerCutlass(playerCutlass);
	}
}
