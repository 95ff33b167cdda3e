/// <summary>
/// The player's saved data; the roots bind it to Services.PermanentData.PermanentDataService.
/// </summary>
public interface IPermanentDataService
{
	/// <summary>
	/// The store behind this service holds only ints and strings, so the time-like fields here are
	/// ints, the weekly time stamp is a string, and the implementation must map every bool or enum
	/// onto one of those two kinds.
	/// </summary>
	string pushNotificationDeviceId { get; set; }
	int dailyChallengeNotificationId { get; set; }
	bool displayAdverts { get; set; }
	bool displayMenuRubyAdvert { get; set; }
	int lastTimeMenuRubyAdvertDisplayed { get; set; }
	int gameSessionsSinceUpdate { get; set; }

	int dailyChallengeClock { get; set; }
	bool dailyChallenge { get; set; }
	int mapPiecesCollected { get; set; }
	int consecutiveDailyChallengesComplete { get; set; }

	/// <summary>
	/// The selected character is kept as a string, while ownership is queried by
	/// PlayerCharacterType; the cutlass below is split the same way.
	/// </summary>
	string playerCharacter { get; set; }
	/// <summary>
	/// The ownership setters take no bool, so this interface can mark a character, cutlass,
	/// free-coins reward, menu-button flag or treasure but has no way to clear it.
	/// </summary>
	bool GetPlayerCharacterOwned(PlayerCharacterType character);
	void SetPlayerCharacterOwned(PlayerCharacterType character);
	string playerCutlass { get; set; }
	bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType);
	void SetPlayerCutlassOwned(PlayerCutlassType cutlassType);

	int playerCoins { get; set; }
	bool doubleCoins { get; set; }
	int playerPremiumCurrency { get; set; }
	int playerCoinsInMission { get; set; }
	int playerCoinsSpentInMission { get; set; }
	bool GetFreeCoinsRewarded(FreeCoinsTypes type);
	void SetFreeCoinsRewarded(FreeCoinsTypes type);

	bool playTutorial { get; set; }
	bool achievementsPreviousLogin { get; set; }
	bool leaderboardPreviousLogin { get; set; }
	bool muteMusic { get; set; }
	bool muteSoundEffects { get; set; }
	LanguageType language { get; set; }

	int totalAmountOfAreasComplete { get; set; }
	int totalAmountOfAreasCompleteInMission { get; set; }
	int highestAmountOfAreasComplete { get; set; }
	int totalAmountOfMaxCombos { get; set; }
	int totalAmountOfMaxCombosInMission { get; set; }
	int bestScore { get; set; }
	int totalEverScored { get; set; }
	int totalEverScoredInMission { get; set; }

	int lastLoggedIn { get; set; }
	int consecutiveLogins { get; set; }
	int lastPlayWithFriendsReminder { get; set; }
	bool rateApp { get; set; }
	int lastDisplayRateApp { get; set; }
	/// <summary>
	/// Keyed by the button's enum name, so renaming a MenuScreenButtonTypes member drops the flag
	/// already saved for it.
	/// </summary>
	bool GetMenuButtonNewContent(MenuScreenButtonTypes button);
	void SetMenuButtonNewContent(MenuScreenButtonTypes button);

	int missionSetPosition { get; set; }
	int GetScoreMisisonMultiplier();
	bool GetMissionGoalComplete(int goal);
	void SetMissionGoalComplete(int goal, bool complete);
	void ClearMissionData();

	void EnumerateActorDestroyedCount(ActorType actorType);
	int GetActorTypeDestroyedCount(ActorType actorType);
	int GetActorTypeDestroyedInMissionCount(ActorType actorType);

	int mysteryBoxPurchasedInMission { get; set; }
	int GetSingleUseAmount(PowerUpSingleUse singleUse);
	void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount);
	/// <summary>
	/// The getter returns the upgrade as a string although the setter takes a PowerUpUpgrade, so
	/// callers must parse it back.
	/// </summary>
	string GetPowerUpUpgrade(PowerUp powerUp);
	void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade);
	/// <summary>
	/// Keyed by the power-up's enum name, so renaming an InGamePowerUpType member loses the count
	/// already saved for it.
	/// </summary>
	void EnumeratePowerUpCollected(InGamePowerUpType powerUp);
	int GetPowerUpCollected(InGamePowerUpType powerUp);
	int GetPowerUpCollectedInMission(InGamePowerUpType powerUp);

	bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure);
	void SetTreasureCollected(UltimateMysteryBoxTreasure treasure);
	int GetUnlockTokens(UnlockToken token);
	void SetUnlockTokens(UnlockToken token, int amount);

	string weeklyChallengeTimeStamp { get; set; }
	int weeklyChallengeTokenCollected { get; set; }
	int weeklyChallengeWeeksCompleted { get; set; }
}
