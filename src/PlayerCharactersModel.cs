/*
 * Keeps the list of PlayerCharacter objects and answers questions about them by
 * PlayerCharacterType. Lookups return the first entry of a type. Ownership is set on the object in
 * memory and also persisted through permanentDataService. Special-ability values come from fixed
 * tables keyed by type. Display text is fetched from Localization using a key picked per type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCharactersModel{

	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get; set;}

	/// <summary>
	/// No duplicate check: if a type is added twice, the lookups below only ever find the first
	/// one.
	/// </summary>
	public void AddPlayerCharacter(PlayerCharacter playerCharacter){
		playerCharacters.Add(playerCharacter);
	}

	public PlayerCharacter GetPlayerCharacter(PlayerCharacterType playerCharacterType){
		foreach(PlayerCharacter playerCharacter in playerCharacters){
			if(playerCharacter.playerCharacterType == playerCharacterType){
				return playerCharacter;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the internal list, not a copy.
	/// </summary>
	public List<PlayerCharacter> GetAllPlayerCharacters(){
		return playerCharacters;
	}

	/// <summary>
	/// Marks and persists only the first character of that type; if none was added, nothing is
	/// marked or saved.
	/// </summary>
	public void OwnCharacter(PlayerCharacterType playerCharacterType){
		foreach(PlayerCharacter playerCharacter in playerCharacters){
			if(playerCharacter.playerCharacterType == playerCharacterType){
				playerCharacter.isOwned = true;
				permanentDataService.SetPlayerCharacterOwned(playerCharacterType);
				break;
			}
		}
	}

	/// <summary>
	/// Counts isOwned flags in memory, so it reflects OwnCharacter calls plus whatever isOwned was
	/// when each character was added.
	/// </summary>
	public int PlayerOwnCount(){
		int own = 0;
		foreach(PlayerCharacter playerCharacter in playerCharacters){
			if(playerCharacter.isOwned){
				own++;
			}
		}
		return own;
	}

	#region SpecialAbilities
	/// <summary>
	/// Fixed table of character and power-up pairs. For example, blossom with EnemiesDieOnOneHit
	/// gives 10 and alice with the same power-up gives 3. Any pair not listed, such as alice with
	/// CoinMagnet, gives 0.
	/// </summary>
	public int CurrentCharacterPowerUpExtraTime(PlayerCharacterType type, PowerUp powerUp){
		if(type == PlayerCharacterType.alice && powerUp == PowerUp.EnemiesDieOnOneHit){
			return 3;
		}else if(type == PlayerCharacterType.blossom && powerUp == PowerUp.EnemiesDieOnOneHit){
			return 10;
		}else if(type == PlayerCharacterType.wally && powerUp == PowerUp.DestoryBombsAndShields){
			return 3;
		}else if(type == PlayerCharacterType.captinBeard && powerUp == PowerUp.CoinMagnet){
			return 3;
		}else if(type == PlayerCharacterType.ricki && powerUp == PowerUp.Multiplier){
			return 3;
		}else if(type == PlayerCharacterType.dragon && powerUp == PowerUp.Multiplier){
			return 10;
		}else if(type == PlayerCharacterType.mrCat && powerUp == PowerUp.CoinMagnet){
			return 10;
		}else if(type == PlayerCharacterType.pearl && powerUp == PowerUp.DestoryBombsAndShields){
			return 10;
		}
		return 0;
	}

	/// <summary>
	/// bamboo gives 2, pug 4 and joey 6; every other type gives 0.
	/// </summary>
	public int CurrentCharacterMultiplierBoost(PlayerCharacterType type){
		if(type == PlayerCharacterType.bamboo){
			return 2;
		}else if(type == PlayerCharacterType.pug){
			return 4;
		}else if(type == PlayerCharacterType.joey){
			return 6;
		}
		return 0;
	}

	/// <summary>
	/// One flag is shared by misa and spark and is not persisted. The first call for either type on
	/// this model returns true, and every later call returns false. Example: misa then spark
	/// returns true, then false.
	/// </summary>
	public bool CurrentCharacterPremiumCurrencyGivenFirstFree(PlayerCharacterType type){
		if((type == PlayerCharacterType.misa || type == PlayerCharacterType.spark) && !givenFirstFree){
			givenFirstFree = true;
			return true;
		}
		return false;
	}
	
	private bool givenFirstFree;
	#endregion

	#region Text
	/// <summary>
	/// A type with no case leaves key null, and that null is what gets passed to Localization.
	/// </summary>
	public String GetName(PlayerCharacterType type){
		String key = null;
		switch(type){
		case PlayerCharacterType.erric: key = "playerCharacterEricName"; break;
		case PlayerCharacterType.bear: key = "playerCharacterBearName"; break;
		case PlayerCharacterType.mrCat: key = "playerCharacterMrCat"; break;
		case PlayerCharacterType.pearl: key = "playerCharacterPearl"; break;
		case PlayerCharacterType.joey: key = "playerCharacterJoey"; break;
		case PlayerCharacterType.spark: key = "playerCharacterSparkName"; break;
		case PlayerCharacterType.pug: key = "playerCharacterPugName"; break;
		case PlayerCharacterType.alice: key = "playerCharacterAliceName"; break;
		case PlayerCharacterType.wally: key = "playerCharacterWallyName"; break;
		case PlayerCharacterType.captinBeard: key = "playerCharacterCaptainBeardName"; break;
		case PlayerCharacterType.ricki: key = "playerCharacterRickiName"; break;
		case PlayerCharacterType.misa: key = "playerCharacterMisaName"; break;
		case PlayerCharacterType.bamboo: key = "playerCharacterTokenBambooName"; break;
		case PlayerCharacterType.blossom: key = "playerCharacterBlossomName"; break;
		case PlayerCharacterType.dragon: key = "playerCharacterDragonName"; break;
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// Same key pattern as GetName, with a Description suffix.
	/// </summary>
	public String GetDescription(PlayerCharacterType type){
		String key = null;
		switch(type){
		case PlayerCharacterType.erric: key = "playerCharacterEricDescription"; break;
		case PlayerCharacterType.bear: key = "playerCharacterBearDescription"; break;
		case PlayerCharacterType.mrCat: key = "playerCharacterMrCatDescription"; break;
		case PlayerCharacterType.pearl: key = "playerCharacterPearlDescription"; break;
		case PlayerCharacterType.joey: key = "playerCharacterJoeyDescription"; break;
		case PlayerCharacterType.spark: key = "playerCharacterSparkDescription"; break;
		case PlayerCharacterType.pug: key = "playerCharacterPugDescription"; break;
		case PlayerCharacterType.alice: key = "playerCharacterAliceDescription"; break;
		case PlayerCharacterType.wally: key = "playerCharacterWallyDescription"; break;
		case PlayerCharacterType.captinBeard: key = "playerCharacterCaptainBeardDescription"; break;
		case PlayerCharacterType.ricki: key = "playerCharacterRickiDescription"; break;
		case PlayerCharacterType.misa: key = "playerCharacterMisaDescription"; break;
		case PlayerCharacterType.bamboo: key = "playerCharacterTokenBambooDescription"; break;
		case PlayerCharacterType.blossom: key = "playerCharacterBlossomDescription"; break;
		case PlayerCharacterType.dragon: key = "playerCharacterDragonDescription"; break;
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// Same key pattern as GetName, with a SpecialAbility suffix.
	/// </summary>
	public String GetSpecialAbility(PlayerCharacterType type){
		String key = null;
		switch(type){
		case PlayerCharacterType.erric: key = "playerCharacterEricSpecialAbility"; break;
		case PlayerCharacterType.bear: key = "playerCharacterBearSpecialAbility"; break;
		case PlayerCharacterType.mrCat: key = "playerCharacterMrCatSpecialAbility"; break;
		case PlayerCharacterType.pearl: key = "playerCharacterPearlSpecialAbility"; break;
		case PlayerCharacterType.joey: key = "playerCharacterJoeySpecialAbility"; break;
		case PlayerCharacterType.spark: key = "playerCharacterSparkSpecialAbility"; break;
		case PlayerCharacterType.pug: key = "playerCharacterPugSpecialAbility"; break;
		case PlayerCharacterType.alice: key = "playerCharacterAliceSpecialAbility"; break;
		case PlayerCharacterType.wally: key = "playerCharacterWallySpecialAbility"; break;
		case PlayerCharacterType.captinBeard: key = "playerCharacterCaptainBeardSpecialAbility"; break;
		case PlayerCharacterType.ricki: key = "playerCharacterRickiSpecialAbility"; break;
		case PlayerCharacterType.misa: key = "playerCharacterMisaSpecialAbility"; break;
		case PlayerCharacterType.bamboo: key = "playerCharacterTokenBambooSpecialAbility"; break;
		case PlayerCharacterType.blossom: key = "playerCharacterBlossomSpecialAbility"; break;
		case PlayerCharacterType.dragon: key = "playerCharacterDragonSpecialAbility"; break;
		}
		return Localization.instance.Get(key);
	}
	#endregion

	/// <summary>
	/// Filled only through AddPlayerCharacter; insertion order decides which entry a lookup finds
	/// first.
	/// </summary>
	List<PlayerCharacter> playerCharacters = new List<PlayerCharacter>();
}
