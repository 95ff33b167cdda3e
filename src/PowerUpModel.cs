/*
 * Holds power-up state for a play session. Collection counts are kept per session in a dictionary
 * and also forwarded to the permanent data service, which answers the all-time and mission totals.
 * The length, elapsed time and icon setters broadcast their new values to listeners, and each
 * per-power-up status property also writes one shared in-use flag that IsPowerUpCurrentlyInUse
 * reports.
 */
using System.Collections.Generic;
using UnityEngine;
public class PowerUpModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public int spawnTime { get { return _spawnTime; } }
	public float powerUpSessionMax = 60.0f;
	
	public bool rubyCollectedInSession = false;
	
	public readonly float slowDownTime = 0.5f;
	
	/// <summary>
	/// Session-only counts, built with a custom enum comparer and emptied by ClearSessionData.
	/// </summary>
	private Dictionary<InGamePowerUpType, int> powerUpCollected;
	
	private PowerUpInUse _cutlass = PowerUpInUse.NotInUse;
	private PowerUpInUse _multiplier = PowerUpInUse.NotInUse;
	private PowerUpInUse _destoryBombsAndShields = PowerUpInUse.NotInUse;
	private PowerUpInUse _enemiesDieOnOneHit = PowerUpInUse.NotInUse;
	private PowerUpInUse _playerProjectileBomb = PowerUpInUse.NotInUse;
	private PowerUpInUse _coinMagnet = PowerUpInUse.NotInUse;
	private PowerUpInUse _coinArea = PowerUpInUse.NotInUse;
	private PowerUpInUse _areaSkip = PowerUpInUse.NotInUse;
	private PowerUpInUse _slowDown = PowerUpInUse.NotInUse;
	private PowerUpInUse _cleaArea = PowerUpInUse.NotInUse;
	
	/// <summary>
	/// Exposed read-only through spawnTime; nothing in this class changes it.
	/// </summary>
	private int _spawnTime = 12;
	
	public InGamePowerUpType nextAreaPowerUp;
	
	private int _powerUpLengthInSeconds;
	
	private float _timeTaken;
	
	private string _iconType;
	
	/// <summary>
	/// Shared by all ten status properties, so it reflects whichever was written last: setting
	/// cutlass to InUse and then multiplier to NotInUse leaves it false.
	/// </summary>
	private bool powerUpInUse;
	
	public PowerUpModel()
	{
		powerUpCollected = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.modelInstance);
	}
	
	public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
	{
		// Seeds a missing key with 0 so the increment below cannot throw; the permanent service is
		// told of every collection as well.
		if(!powerUpCollected.ContainsKey(powerUp))
		{
			powerUpCollected[powerUp] = 0;
		}
		
		powerUpCollected[powerUp]++;
		
		permanentDataService.EnumeratePowerUpCollected(powerUp);
	}
	
	public int GetPowerUpCollectedInSession(InGamePowerUpType powerUp)
	{
		if(powerUpCollected.ContainsKey(powerUp))
		{
			return powerUpCollected[powerUp];
		}
		
		// Reading an unseen type also inserts a 0 entry, so this getter adds keys to the
		// dictionary.
		return powerUpCollected[powerUp] = 0;
	}
	
	public int GetPowerUpCollected(InGamePowerUpType powerUp)
	{
		return permanentDataService.GetPowerUpCollected(powerUp);
	}
	
	public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
	{
		return permanentDataService.GetPowerUpCollectedInMission(powerUp);
	}
	
	public void ClearSessionData()
	{
		// Clears only the session counts; the totals held by the permanent service and the status
		// properties are left as they are.
		powerUpCollected.Clear();
	}
	
	/// <summary>
	/// Each set broadcasts POWER_UP_LENGTH with the new value, even if it matches the old one.
	/// </summary>
	public int powerUpLengthInSeconds
	{
		get{ return _powerUpLengthInSeconds; }
		set
		{
			_powerUpLengthInSeconds = value;
			Messenger.Broadcast<int>("POWER_UP_LENGTH", value);
		}
	}
	public float timeTaken
	{
		get{ return _timeTaken; }
		set
		{
			_timeTaken = value;
			Messenger.Broadcast<float>("POWER_UP_TIME_UPDATE", value);
		}
	}
	
	public string iconType
	{
		get{ return _iconType; }
		set
		{
			_iconType = value;
			Messenger.Broadcast<string>("POWER_UP_ICON", value);
		}
	}
	
	public bool IsPowerUpCurrentlyInUse()
	{
		return powerUpInUse;
	}
	
	private void SetPowerUpCurrentlyInUse(PowerUpInUse inUse)
	{
		// Only InUse counts as in use; NotInUse and any other value give false.
		powerUpInUse = inUse == PowerUpInUse.InUse ? true : false;
	}
	
	public PowerUpInUse cutlass
	{
		get{ return _cutlass; }
		set{ _cutlass = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse multiplier
	{
		get{ return _multiplier; }
		set{ _multiplier = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse destoryBombsAndShields
	{
		get{ return _destoryBombsAndShields; }
		set{ _destoryBombsAndShields = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	
	public PowerUpInUse enemiesDieOnOneHit 
	{
		get{ return _enemiesDieOnOneHit; }
		set{ _enemiesDieOnOneHit = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse playerProjectileBomb 
	{
		get{ return _playerProjectileBomb; } 
		set{ _playerProjectileBomb = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse coinMagnet
	{
		get{ return _coinMagnet; }
		set{ _coinMagnet = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse coinArea
	{
		get{ return _coinArea; }
		set{ _coinArea = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse areaSkip
	{
		get{ return _areaSkip; }
		set{ _areaSkip = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	
	public PowerUpInUse slowDown
	{
		get{ return _slowDown; }
		set{ _slowDown = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
	public PowerUpInUse clearArea
	{
		get{ return _cleaArea; }
		set{ _cleaArea = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}
}
