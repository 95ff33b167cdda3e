/*
 * Creates in-game power-ups from the object pool, parented to the current generated area. The type
 * is first mapped to a pool name: fixed strings for most types, names from the daily and weekly
 * challenge models for the two challenge types. The object is then placed either at a random spot
 * (through the ADD_TO_RANDOM_POSITION message) or at a given x/z. Last, its InGamePowerUp script
 * gets the model and type and is initialised.
 */
using UnityEngine;

public class InGamePowerUpFactory : IPowerUpFactory 
{
	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }
	
	[IoC.Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	
	/// <summary>
	/// No position given, so placement is left to the ADD_TO_RANDOM_POSITION listener.
	/// </summary>
	public IActor Create( InGamePowerUpType type )
	{
		string typeName = GetTypeName( type );
		return CreatePowerUp( typeName, type, Vector3.zero, false );
	}
	
	/// <summary>
	/// Uses only the x and z of position; CreatePowerUp keeps the object's own height.
	/// </summary>
	public IActor Create( InGamePowerUpType type, Vector3 position )
	{
		string typeName = GetTypeName( type );
		return CreatePowerUp( typeName, type, position, true );
	}
	
	private string GetTypeName( InGamePowerUpType type )
	{
		string typeName = string.Empty;
		switch( type )
		{
		case InGamePowerUpType.Cutlass:
			typeName = "PowerUpCutlas";
			break;
		case InGamePowerUpType.EnemiesDieOnOneHit:
			typeName = "PowerUpEnemiesDieOnOneHit";
			break;
		case InGamePowerUpType.DestroyBombAndShield:
			typeName = "PowerUpDestroyBombAndShield";
			break;
		case InGamePowerUpType.CoinAreas:
			typeName = "PowerUpCoinArea";
			break;
		case InGamePowerUpType.CoinMagnet:
			typeName = "PowerUpCoinMagnet";
			break;
		case InGamePowerUpType.MysteryBox:
			typeName = "PowerUpMysteryBox";
			break;
		case InGamePowerUpType.Ruby:
			typeName = "PowerUpRuby";
			break;
		case InGamePowerUpType.Mulitplier:
			typeName = "PowerUpMultiplier";
			break;
		case InGamePowerUpType.PlayerProjectileBomb:
			typeName = "PowerUpPlayerProjectileBomb";
			break;
		case InGamePowerUpType.DailyChallenge:
			// The two challenge pool names come from their models at call time, so they can differ
			// between calls.
			typeName = dailyChallengeModel.GetDailyChallengePowerUpPiece();
			break;
		case InGamePowerUpType.WeeklyChallenge:
			typeName = weeklyChallengeModel.GetTokenObject();
			break;
		}
		return typeName;
	}
	
	private IActor CreatePowerUp( string powerUpType, InGamePowerUpType type, Vector3 position, bool manualPosition )
	{
		GameObject powerUp = ObjectPoolModel.instance.GetObjectForType( powerUpType, false );		
		// The parent is set first, so the localPosition below and any random placement are
		// relative to the current area.
		powerUp.transform.parent = generateAreaModel.currentArea;
		
		if( !manualPosition )
		{
			Messenger.Broadcast<GameObject>( "ADD_TO_RANDOM_POSITION", powerUp );
		}
		else
		{			
			// The pooled object's current world y is reused as a local y, and the argument's y is
			// ignored. For example, position (3, 9, 4) with the object at world y 1 gives local
			// (3, 1, 4).
			Vector3 position2 = new Vector3(position.x, powerUp.transform.position.y, position.z);
			powerUp.transform.localPosition = position2;
		}
		
		InGamePowerUp powerUpScript = powerUp.GetComponent<InGamePowerUp>();
		powerUpScript.powerUpModel = powerUpModel;
		powerUpScript.inGamePowerUpType = type;
		powerUpScript.Init();
		return powerUpScript;
	}
	
}
