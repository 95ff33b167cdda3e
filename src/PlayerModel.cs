/*
 * Holds the player's prefabs, in-game objects and placement values. It exposes the selected
 * character and cutlass, which are lazily resolved from the names persisted in
 * permanentDataService.
 */
using System;
using UnityEngine;

public class PlayerModel {
	
	public GameObject playerPrefab;
	public GameObject playerCutlassPrefab;

	public GameObject playerInGame;
	public GameObject playerInGameHammer;
	public GameObject playerInGameCutlass;
	public GameObject playerInGamePistol;
	/// <summary>
	/// Caches playerInGame.transform on first read, so replacing playerInGame later still returns
	/// the old transform; reading it while playerInGame is null throws.
	/// </summary>
	public Transform playerTransform
	{
		get{
			if(_playerTransform == null){
				_playerTransform = playerInGame.transform;
			}
			return _playerTransform;
		}
	}
	Transform _playerTransform;
	/// <summary>
	/// If no name is persisted, the getter selects erric and saves it. Otherwise it parses the
	/// saved name once, ignoring case, and caches the result; an unknown name makes Enum.Parse
	/// throw. The setter caches the value and persists its type name.
	/// </summary>
	public PlayerCharacter playerCharacter {
		get {
			if (String.IsNullOrEmpty (permanentDataService.playerCharacter)) {
				_playerCharacter = playerCharactersModel.GetPlayerCharacter(PlayerCharacterType.erric);
				permanentDataService.playerCharacter = _playerCharacter.playerCharacterType.ToString();
			}
			if(_playerCharacter == null){
				PlayerCharacterType characterType = (PlayerCharacterType)Enum.Parse (typeof(PlayerCharacterType), permanentDataService.playerCharacter, true);
				_playerCharacter = playerCharactersModel.GetPlayerCharacter(characterType);
			}
			return _playerCharacter;
		}
		set{
			_playerCharacter = value;
			permanentDataService.playerCharacter = _playerCharacter.playerCharacterType.ToString();
		}
	}
	PlayerCharacter _playerCharacter;
	/// <summary>
	/// Same pattern as playerCharacter, with Wooden as the default.
	/// </summary>
	public PlayerCutlass playerCutlass {
		get {
			if (String.IsNullOrEmpty (permanentDataService.playerCutlass)) {
				_playerCutlass = playerCutlassModel.GetPlayerCutlass(PlayerCutlassType.Wooden);
				permanentDataService.playerCutlass = _playerCutlass.type.ToString();
			}
			if(_playerCutlass == null)
			{
				PlayerCutlassType cutlassType = (PlayerCutlassType)Enum.Parse (typeof(PlayerCutlassType), permanentDataService.playerCutlass, true);
				_playerCutlass = playerCutlassModel.GetPlayerCutlass(cutlassType);
			}
			return _playerCutlass;
		}
		set{
			_playerCutlass = value;
			permanentDataService.playerCutlass = _playerCutlass.type.ToString();
		}
	}
	PlayerCutlass _playerCutlass;
	public float xpos = 0;
	public float ypos = 0;
	public float zpos = -4.25f;

	/// <summary>
	/// Holds the same numbers as xpos, ypos and zpos, but nothing keeps the two in step.
	/// </summary>
	public Vector3 position = new Vector3 (0, 0, -4.25f);
	public float introZpos = -1;
	public float playerYRotate = 180;
	public float characterSelectRotateX = 270;

	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get; set;}
	
	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel{private get; set;}
	
	[IoC.Inject]
	public PlayerCutlassModel playerCutlassModel{private get; set;}
	
}
