/*
 * Builds the catalogue of playable characters and adds each to the model in the order listed. For
 * every character it reads the name, description and special ability from the model. It then fixes
 * the prefab path, profile resource, payment type, price and unlock options, and passes them to
 * Create. Create takes ownership from saved data unless the character is marked as always owned.
 */
using UnityEngine;

public class SetUpPlayerCharactersCommand : Command.ICommand {

	[IoC.Inject]
	public PlayerCharactersModel model { private get; set; }

	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public void Execute () {
		// The only character with isOwnedOverride set, so it is owned with no purchase and at cost
		// 0.
		PlayerCharacterType erric = PlayerCharacterType.erric;
		string ericResource = "Prefabs/PlayerCharacters/CH_HER_EricPirate";
		string ericProfileResource = "CHA_Eric";
		string ericName = model.GetName ( erric );
		string ericDescription = model.GetDescription ( erric );
		string ericSpecialAbility = model.GetSpecialAbility ( erric );
		Create ( ericResource, ericProfileResource, erric, ericName, ericDescription, ericSpecialAbility, InternalPaymentType.Other, 0, true );

		// Free, with socialLikeToUnlock set; its ownership still comes from saved data, since the
		// override is false.
		PlayerCharacterType bear = PlayerCharacterType.bear;
		string bearResource = "Prefabs/PlayerCharacters/CH_HER_Bear";
		string bearProfileResource = "CHA_Bear";
		string bearName = model.GetName ( bear );
		string bearDescription = model.GetDescription ( bear );
		string bearSpecialAbility = model.GetSpecialAbility ( bear );
		Create ( bearResource, bearProfileResource, PlayerCharacterType.bear, bearName, bearDescription, bearSpecialAbility, InternalPaymentType.Other, 0, false, true );

		// The premium currency characters cost 35, except joey at 75 and spark and pug at 50.
		PlayerCharacterType blossom = PlayerCharacterType.blossom;
		string blossomResource= "Prefabs/PlayerCharacters/CH_HER_Blossom";
		string blossomProfileResource = "CHA_Blossom";
		string blossomName = model.GetName ( blossom );
		string blossomDescription = model.GetDescription ( blossom );
		string blossomSpecialAbility= model.GetSpecialAbility ( blossom );
		Create ( blossomResource, blossomProfileResource, PlayerCharacterType.blossom, blossomName, blossomDescription, blossomSpecialAbility, InternalPaymentType.PremiumCurrency, 35 );
		
		PlayerCharacterType dragon = PlayerCharacterType.dragon;
		string dragonResource= "Prefabs/PlayerCharacters/CH_HER_Dragon";
		string dragonProfileResource = "CHA_Dragon";
		string dragonName = model.GetName ( dragon );
		string dragonDescription = model.GetDescription ( dragon );
		string dragonSpecialAbility= model.GetSpecialAbility ( dragon );
		Create ( dragonResource, dragonProfileResource, PlayerCharacterType.dragon, dragonName, dragonDescription, dragonSpecialAbility, InternalPaymentType.PremiumCurrency, 35 );
		
		PlayerCharacterType mrCat = PlayerCharacterType.mrCat;
		string mrCatResource= "Prefabs/PlayerCharacters/CH_HER_MrCat";
		string mrCatProfileResource = "CHA_Cat";
		string mrCatName = model.GetName ( mrCat );
		string mrCatDescription = model.GetDescription ( mrCat );
		string mrCatSpecialAbility= model.GetSpecialAbility ( mrCat );
		Create ( mrCatResource, mrCatProfileResource, PlayerCharacterType.mrCat, mrCatName, mrCatDescription, mrCatSpecialAbility, InternalPaymentType.PremiumCurrency, 35 );
		
		PlayerCharacterType pearl = PlayerCharacterType.pearl;
		string pearlResource= "Prefabs/PlayerCharacters/CH_HER_Pearl";
		string pearlProfileResource = "CHA_Pearl";
		string pearlName = model.GetName ( pearl );
		string pearlDescription = model.GetDescription ( pearl );
		string pearlSpecialAbility= model.GetSpecialAbility ( pearl );
		Create ( pearlResource, pearlProfileResource, PlayerCharacterType.pearl, pearlName, pearlDescription, pearlSpecialAbility, InternalPaymentType.PremiumCurrency, 35 );
		
		PlayerCharacterType joey = PlayerCharacterType.joey;
		string joeyResource = "Prefabs/PlayerCharacters/CH_HER_Joey";
		string joeyProfileResource = "CHA_Joey";
		string joeyName = model.GetName ( joey );
		string joeyDescription = model.GetDescription ( joey );
		string joeySpecialAbility= model.GetSpecialAbility ( joey  );
		Create ( joeyResource, joeyProfileResource, PlayerCharacterType.joey, joeyName, joeyDescription, joeySpecialAbility, InternalPaymentType.PremiumCurrency, 75 );
	
		PlayerCharacterType spark = PlayerCharacterType.spark;
		string sparkResource= "Prefabs/PlayerCharacters/CH_HER_Spark";
		string sparkProfileResource = "CHA_Spark";
		string sparkName = model.GetName ( spark );
		string sparkDescription = model.GetDescription ( spark );
		string sparkSpecialAbility= model.GetSpecialAbility ( spark  );
		Create ( sparkResource, sparkProfileResource, PlayerCharacterType.spark, sparkName, sparkDescription, sparkSpecialAbility, InternalPaymentType.PremiumCurrency, 50 );
	
		PlayerCharacterType pug = PlayerCharacterType.pug;
		string pugResource= "Prefabs/PlayerCharacters/CH_HER_Pug";
		string pugProfileResource = "CHA_Pug";
		string pugName = model.GetName ( pug );
		string pugDescription = model.GetDescription ( pug );
		string pugSpecialAbility= model.GetSpecialAbility ( pug  );
		Create ( pugResource, pugProfileResource, PlayerCharacterType.pug, pugName, pugDescription, pugSpecialAbility, InternalPaymentType.PremiumCurrency, 50 );
		
		// The soft currency characters rise in price: 10000, 25000, 50000 twice, then 100000.
		PlayerCharacterType alice = PlayerCharacterType.alice;
		string aliceResource = "Prefabs/PlayerCharacters/CH_HER_Alice";
		string aliceProfileResource = "CHA_Alice";
		string aliceName = model.GetName ( alice );
		string aliceDescription = model.GetDescription ( alice );
		string aliceSpecialAbility= model.GetSpecialAbility ( alice  );
		Create ( aliceResource, aliceProfileResource, PlayerCharacterType.alice, aliceName, aliceDescription, aliceSpecialAbility, InternalPaymentType.SoftCurrency, 10000 );

		PlayerCharacterType wally = PlayerCharacterType.wally;
		string wallyResource = "Prefabs/PlayerCharacters/CH_HER_Wally";
		string wallyProfileResource = "CHA_Wally";
		string wallyName = model.GetName ( wally );
		string wallyDescription = model.GetDescription ( wally );
		string wallySpecialAbility = model.GetSpecialAbility ( wally );
		Create ( wallyResource, wallyProfileResource, PlayerCharacterType.wally, wallyName, wallyDescription, wallySpecialAbility, InternalPaymentType.SoftCurrency, 25000 );

		PlayerCharacterType captinBeard = PlayerCharacterType.captinBeard;
		string captinBeardResource = "Prefabs/PlayerCharacters/CH_HER_CaptainBeard";
		string captinBeardProfileResource = "CHA_Beard";
		string captinBeardName = model.GetName ( captinBeard );
		string captinBeardDescription = model.GetDescription ( captinBeard );
		string captinBeardSpecialAbility = model.GetSpecialAbility ( captinBeard );
		Create ( captinBeardResource, captinBeardProfileResource, PlayerCharacterType.captinBeard, captinBeardName, captinBeardDescription, captinBeardSpecialAbility, InternalPaymentType.SoftCurrency, 50000 );

		PlayerCharacterType ricki = PlayerCharacterType.ricki;
		string rickiResource = "Prefabs/PlayerCharacters/CH_HER_Ricki";
		string rickiProfileResource = "CHA_Ricki";
		string rickiName = model.GetName ( ricki );
		string rickiDescription = model.GetDescription ( ricki );
		string rickiSpecialAbility = model.GetSpecialAbility ( ricki  );
		Create ( rickiResource, rickiProfileResource, PlayerCharacterType.ricki, rickiName, rickiDescription, rickiSpecialAbility, InternalPaymentType.SoftCurrency, 50000 );

		PlayerCharacterType misa = PlayerCharacterType.misa;
		string misaResource = "Prefabs/PlayerCharacters/CH_HER_Misa";
		string misaProfileResource = "CHA_Misa";
		string misaName = model.GetName ( misa );
		string misaDescription = model.GetDescription ( misa );
		string misaSpecialAbility = model.GetSpecialAbility ( misa  );
		Create ( misaResource, misaProfileResource, PlayerCharacterType.misa, misaName, misaDescription, misaSpecialAbility, InternalPaymentType.SoftCurrency, 100000 );

		// The only character paid with an unlock token: cost 100 with BambooToken, no owned
		// override and no social unlock.
		PlayerCharacterType bamboo = PlayerCharacterType.bamboo;
		string bambooResource = "Prefabs/PlayerCharacters/CH_HER_Bamboo";
		string bambooProfileResource = "CHA_Bamboo";
		string bambooName = model.GetName ( bamboo );
		string bambooDescription = model.GetDescription ( bamboo );
		string bambooSpecialAbility = model.GetSpecialAbility ( bamboo  );
		Create ( bambooResource, bambooProfileResource, PlayerCharacterType.bamboo, bambooName, bambooDescription, bambooSpecialAbility, InternalPaymentType.UnlockToken, 100, false, false, UnlockToken.BambooToken );
	}

	/// <summary>
	/// Builds one PlayerCharacter from the arguments and adds it to the model. The trailing
	/// optional parameters default to not owned, no social unlock and no token.
	/// </summary>
	private void Create( string resource, string profileResource, PlayerCharacterType playerCharacterType, string name, string description, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, bool socialLikeToUnlock = false, UnlockToken token = UnlockToken.None ){
		PlayerCharacter playerCharacter = new PlayerCharacter();
		playerCharacter.resource = resource;
		playerCharacter.profileResource = profileResource;
		playerCharacter.playerCharacterType = playerCharacterType;
		playerCharacter.name = name;
		playerCharacter.description = description;
		playerCharacter.specialAbility = specialAbility;
		playerCharacter.paymentType = paymentType;
		// A true override skips the saved-data lookup. Otherwise ownership is whatever
		// permanentDataService reports for this type.
		playerCharacter.isOwned = isOwnedOverride == true ? true : permanentDataService.GetPlayerCharacterOwned ( playerCharacterType );
		playerCharacter.cost = cost;
		playerCharacter.socialLikeToUnlock = socialLikeToUnlock;
		playerCharacter.unlockToken = token;

		model.AddPlayerCharacter ( playerCharacter );
	}
}
