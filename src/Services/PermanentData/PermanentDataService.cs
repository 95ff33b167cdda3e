/*
 * Presents one flat interface over many saved values by forwarding each property and method to the
 * *Data object that owns that value. OnInject runs after storeDataService is injected and passes
 * that store to every *Data object, so no value should be read or written before then. Properties
 * are grouped by owner: misc, daily challenge, character, cutlass, currency, tutorial,
 * leaderboard, audio, language, area, combo, score, rewards, mission and weekly data.
 * ClearMissionData resets the mission counters of six of the objects in one call.
 */
using IoC;

namespace Services.PermanentData
{
	/// <summary>
	/// Reads and writes each saved value through its *Data class. The service makes the *Data classes
	/// itself and hands them the store it was given, so each scene's container gets fresh caches over
	/// the same lasting store.
	/// </summary>
	public class PermanentDataService : IPermanentDataService, IInitialize
	{
		/// <summary>
		/// The single store shared by every *Data object; its private getter means only this class
		/// reads it.
		/// </summary>
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		/// <summary>
		/// One *Data object is created per group of saved values, and none has a store until
		/// OnInject sets it.
		/// </summary>
		ActorDestroyData actorDestroyData = new ActorDestroyData();
		AreaData areaData = new AreaData();
		AudioData audioData = new AudioData();
		ComboData comboData = new ComboData();
		CurrencyData currencyData = new CurrencyData();
		DailyChallengeData dailyChallengeData = new DailyChallengeData();
		DailyRewardData dailyRewardData = new DailyRewardData();
		LanguageData languageData = new LanguageData();
		LeaderboardStoreData leaderboardStoreData = new LeaderboardStoreData();
		MenuButtonData menuButtonData = new MenuButtonData();
		MiscData miscData = new MiscData();
		MissionPositionData missionPositionData = new MissionPositionData();
		PlayWithFriendsReminderData playWithFriendsReminderData = new PlayWithFriendsReminderData();
		PlayerCharacterData playerCharacterData = new PlayerCharacterData();
		PlayerCutlassData playerCutlassData = new PlayerCutlassData();
		PowerUpData powerUpData = new PowerUpData();
		PushNotificationData pushNotificationData = new PushNotificationData();
		RateAppData rateAppData = new RateAppData();
		ScoreData scoreData = new ScoreData();
		TreasureData treasureData = new TreasureData();
		TutorialData tutorialData = new TutorialData();
		UnlockTokenData unlockTokenData = new UnlockTokenData();
		WeeklyChallengeData weeklyChallengeData = new WeeklyChallengeData();

		/// <summary>
		/// Copies the injected store into each *Data object. A new *Data field must be added here
		/// as well, or its store stays unset.
		/// </summary>
		public void OnInject()
		{
			actorDestroyData.storeDataService = storeDataService;
			areaData.storeDataService = storeDataService;
			audioData.storeDataService = storeDataService;
			comboData.storeDataService = storeDataService;
			currencyData.storeDataService = storeDataService;
			dailyChallengeData.storeDataService = storeDataService;
			dailyRewardData.storeDataService = storeDataService;
			languageData.storeDataService = storeDataService;
			leaderboardStoreData.storeDataService = storeDataService;
			menuButtonData.storeDataService = storeDataService;
			miscData.storeDataService = storeDataService;
			missionPositionData.storeDataService = storeDataService;
			playWithFriendsReminderData.storeDataService = storeDataService;
			playerCharacterData.storeDataService = storeDataService;
			playerCutlassData.storeDataService = storeDataService;
			powerUpData.storeDataService = storeDataService;
			pushNotificationData.storeDataService = storeDataService;
			rateAppData.storeDataService = storeDataService;
			scoreData.storeDataService = storeDataService;
			treasureData.storeDataService = storeDataService;
			tutorialData.storeDataService = storeDataService;
			unlockTokenData.storeDataService = storeDataService;
			weeklyChallengeData.storeDataService = storeDataService;
		}

		/// <summary>
		/// Each property below is a pass-through: reads and writes go straight to the owning *Data
		/// object, with no caching or checks at this level.
		/// </summary>
		public string pushNotificationDeviceId
		{
			get { return pushNotificationData.pushNotificationDeviceId; }
			set { pushNotificationData.pushNotificationDeviceId = value; }
		}

		/// <summary>
		/// miscData holds several unrelated values: a notification id, the advert flags, the time
		/// of the last ruby advert and the sessions since update.
		/// </summary>
		public int dailyChallengeNotificationId
		{
			get { return miscData.dailyChallengeNotificationId; }
			set { miscData.dailyChallengeNotificationId = value; }
		}

		public bool displayAdverts
		{
			get { return miscData.displayAdverts; }
			set { miscData.displayAdverts = value; }
		}

		public bool displayMenuRubyAdvert
		{
			get { return miscData.displayMenuRubyAdvert; }
			set { miscData.displayMenuRubyAdvert = value; }
		}

		public int lastTimeMenuRubyAdvertDisplayed
		{
			get { return miscData.lastTimeMenuRubyAdvertDisplayed; }
			set { miscData.lastTimeMenuRubyAdvertDisplayed = value; }
		}

		public int gameSessionsSinceUpdate
		{
			get { return miscData.gameSessionsSinceUpdate; }
			set { miscData.gameSessionsSinceUpdate = value; }
		}

		/// <summary>
		/// Daily challenge state comes from dailyChallengeData: its clock, its flag, map pieces and
		/// the count of consecutive completions.
		/// </summary>
		public int dailyChallengeClock
		{
			get { return dailyChallengeData.dailyChallengeClock; }
			set { dailyChallengeData.dailyChallengeClock = value; }
		}

		public bool dailyChallenge
		{
			get { return dailyChallengeData.dailyChallenge; }
			set { dailyChallengeData.dailyChallenge = value; }
		}

		public int mapPiecesCollected
		{
			get { return dailyChallengeData.mapPiecesCollected; }
			set { dailyChallengeData.mapPiecesCollected = value; }
		}

		public int consecutiveDailyChallengesComplete
		{
			get { return dailyChallengeData.consecutiveDailyChallengesComplete; }
			set { dailyChallengeData.consecutiveDailyChallengesComplete = value; }
		}

		/// <summary>
		/// Character and cutlass selections pass through as strings; their enums are saved by name
		/// and parsed back ignoring case.
		/// </summary>
		public string playerCharacter
		{
			get { return playerCharacterData.playerCharacter; }
			set { playerCharacterData.playerCharacter = value; }
		}

		public string playerCutlass
		{
			get { return playerCutlassData.playerCutlass; }
			set { playerCutlassData.playerCutlass = value; }
		}

		/// <summary>
		/// All currency values sit in currencyData, including the mission counters for coins
		/// collected and spent.
		/// </summary>
		public int playerCoins
		{
			get { return currencyData.playerCoins; }
			set { currencyData.playerCoins = value; }
		}

		public bool doubleCoins
		{
			get { return currencyData.doubleCoins; }
			set { currencyData.doubleCoins = value; }
		}

		public int playerPremiumCurrency
		{
			get { return currencyData.playerPremiumCurrency; }
			set { currencyData.playerPremiumCurrency = value; }
		}

		public int playerCoinsInMission
		{
			get { return currencyData.playerCoinsInMission; }
			set { currencyData.playerCoinsInMission = value; }
		}

		public int playerCoinsSpentInMission
		{
			get { return currencyData.playerCoinsSpentInMission; }
			set { currencyData.playerCoinsSpentInMission = value; }
		}

		/// <summary>
		/// The tutorial flag is the only value kept in tutorialData.
		/// </summary>
		public bool playTutorial
		{
			get { return tutorialData.playTutorial; }
			set { tutorialData.playTutorial = value; }
		}

		/// <summary>
		/// Both leaderboard and achievement login flags live in leaderboardStoreData.
		/// </summary>
		public bool achievementsPreviousLogin
		{
			get { return leaderboardStoreData.achievementsPreviousLogin; }
			set { leaderboardStoreData.achievementsPreviousLogin = value; }
		}

		public bool leaderboardPreviousLogin
		{
			get { return leaderboardStoreData.leaderboardPreviousLogin; }
			set { leaderboardStoreData.leaderboardPreviousLogin = value; }
		}

		/// <summary>
		/// Music and sound-effect mutes are separate flags in audioData.
		/// </summary>
		public bool muteMusic
		{
			get { return audioData.muteMusic; }
			set { audioData.muteMusic = value; }
		}

		public bool muteSoundEffects
		{
			get { return audioData.muteSoundEffects; }
			set { audioData.muteSoundEffects = value; }
		}

		/// <summary>
		/// Language passes through as a LanguageType value, unlike character and cutlass, which are
		/// strings here.
		/// </summary>
		public LanguageType language
		{
			get { return languageData.language; }
			set { languageData.language = value; }
		}

		/// <summary>
		/// Area counters come in three forms: a running total, a mission-only total, and the
		/// highest reached.
		/// </summary>
		public int totalAmountOfAreasComplete
		{
			get { return areaData.totalAmountOfAreasComplete; }
			set { areaData.totalAmountOfAreasComplete = value; }
		}

		public int totalAmountOfAreasCompleteInMission
		{
			get { return areaData.totalAmountOfAreasCompleteInMission; }
			set { areaData.totalAmountOfAreasCompleteInMission = value; }
		}

		public int highestAmountOfAreasComplete
		{
			get { return areaData.highestAmountOfAreasComplete; }
			set { areaData.highestAmountOfAreasComplete = value; }
		}

		/// <summary>
		/// Max-combo counts come as a running total and a mission-only total.
		/// </summary>
		public int totalAmountOfMaxCombos
		{
			get { return comboData.totalAmountOfMaxCombos; }
			set { comboData.totalAmountOfMaxCombos = value; }
		}

		public int totalAmountOfMaxCombosInMission
		{
			get { return comboData.totalAmountOfMaxCombosInMission; }
			set { comboData.totalAmountOfMaxCombosInMission = value; }
		}

		/// <summary>
		/// The best score is kept beside the running and mission-only score totals.
		/// </summary>
		public int bestScore
		{
			get { return scoreData.bestScore; }
			set { scoreData.bestScore = value; }
		}

		public int totalEverScored
		{
			get { return scoreData.totalEverScored; }
			set { scoreData.totalEverScored = value; }
		}

		public int totalEverScoredInMission
		{
			get { return scoreData.totalEverScoredInMission; }
			set { scoreData.totalEverScoredInMission = value; }
		}

		/// <summary>
		/// Login tracking for daily rewards: the last login value and the count of consecutive
		/// logins, both ints.
		/// </summary>
		public int lastLoggedIn
		{
			get { return dailyRewardData.lastLoggedIn; }
			set { dailyRewardData.lastLoggedIn = value; }
		}

		public int consecutiveLogins
		{
			get { return dailyRewardData.consecutiveLogins; }
			set { dailyRewardData.consecutiveLogins = value; }
		}

		/// <summary>
		/// The last play-with-friends reminder is the only value its data object holds.
		/// </summary>
		public int lastPlayWithFriendsReminder
		{
			get { return playWithFriendsReminderData.lastPlayWithFriendsReminder; }
			set { playWithFriendsReminderData.lastPlayWithFriendsReminder = value; }
		}

		/// <summary>
		/// The rate-app flag and the time it was last shown both come from rateAppData.
		/// </summary>
		public bool rateApp
		{
			get { return rateAppData.rateApp; }
			set { rateAppData.rateApp = value; }
		}

		public int lastDisplayRateApp
		{
			get { return rateAppData.lastDisplayRateApp; }
			set { rateAppData.lastDisplayRateApp = value; }
		}

		/// <summary>
		/// The mission set position comes from missionPositionData, which also answers the goal and
		/// multiplier calls below.
		/// </summary>
		public int missionSetPosition
		{
			get { return missionPositionData.missionSetPosition; }
			set { missionPositionData.missionSetPosition = value; }
		}

		/// <summary>
		/// The mystery boxes bought during the mission are counted in powerUpData, not in
		/// currencyData.
		/// </summary>
		public int mysteryBoxPurchasedInMission
		{
			get { return powerUpData.mysteryBoxPurchasedInMission; }
			set { powerUpData.mysteryBoxPurchasedInMission = value; }
		}

		/// <summary>
		/// The weekly challenge timestamp is a string, while the token and weeks counters are ints.
		/// </summary>
		public string weeklyChallengeTimeStamp
		{
			get { return weeklyChallengeData.weeklyChallengeTimeStamp; }
			set { weeklyChallengeData.weeklyChallengeTimeStamp = value; }
		}

		public int weeklyChallengeTokenCollected
		{
			get { return weeklyChallengeData.weeklyChallengeTokenCollected; }
			set { weeklyChallengeData.weeklyChallengeTokenCollected = value; }
		}

		public int weeklyChallengeWeeksCompleted
		{
			get { return weeklyChallengeData.weeklyChallengeWeeksCompleted; }
			set { weeklyChallengeData.weeklyChallengeWeeksCompleted = value; }
		}

		/// <summary>
		/// Ownership calls take enums and forward them unchanged; how each enum is keyed is up to
		/// the *Data object.
		/// </summary>
		public bool GetPlayerCharacterOwned(PlayerCharacterType character)
		{
			return playerCharacterData.GetPlayerCharacterOwned(character);
		}

		public void SetPlayerCharacterOwned(PlayerCharacterType character)
		{
			playerCharacterData.SetPlayerCharacterOwned(character);
		}

		public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{
			return playerCutlassData.GetPlayerCutlassOwned(cutlassType);
		}

		public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{
			playerCutlassData.SetPlayerCutlassOwned(cutlassType);
		}

		/// <summary>
		/// Free-coin rewards are flagged per FreeCoinsTypes value in currencyData.
		/// </summary>
		public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			return currencyData.GetFreeCoinsRewarded(type);
		}

		public void SetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			currencyData.SetFreeCoinsRewarded(type);
		}

		/// <summary>
		/// Menu button new-content flags are set per MenuScreenButtonTypes value.
		/// </summary>
		public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			return menuButtonData.GetMenuButtonNewContent(button);
		}

		public void SetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			menuButtonData.SetMenuButtonNewContent(button);
		}

		public int GetScoreMisisonMultiplier()
		{
			return missionPositionData.GetScoreMisisonMultiplier();
		}

		/// <summary>
		/// Goal numbers pass through unchecked; any range rule belongs to missionPositionData.
		/// </summary>
		public bool GetMissionGoalComplete(int goal)
		{
			return missionPositionData.GetMissionGoalComplete(goal);
		}

		public void SetMissionGoalComplete(int goal, bool complete)
		{
			missionPositionData.SetMissionGoalComplete(goal, complete);
		}

		/// <summary>
		/// EnumerateActorDestroyedCount records one destroyed actor; the two getters read the
		/// running total and the mission-only count.
		/// </summary>
		public void EnumerateActorDestroyedCount(ActorType actorType)
		{
			actorDestroyData.EnumerateActorDestroyedCount(actorType);
		}

		public int GetActorTypeDestroyedCount(ActorType actorType)
		{
			return actorDestroyData.GetActorTypeDestroyedCount(actorType);
		}

		public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
		{
			return actorDestroyData.GetActorTypeDestroyedInMissionCount(actorType);
		}

		/// <summary>
		/// Single-use amounts are set to an absolute value, not added to the current one.
		/// </summary>
		public int GetSingleUseAmount(PowerUpSingleUse singleUse)
		{
			return powerUpData.GetSingleUseAmount(singleUse);
		}

		public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount)
		{
			powerUpData.SetSingleUseAmount(singleUse, amount);
		}

		/// <summary>
		/// Returns the grade as a string although the setter takes the enum; the name is parsed
		/// back ignoring case.
		/// </summary>
		public string GetPowerUpUpgrade(PowerUp powerUp)
		{
			return powerUpData.GetPowerUpUpgrade(powerUp);
		}

		public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
		{
			powerUpData.SetPowerUpUpgrade(powerUp, upgrade);
		}

		/// <summary>
		/// Counts one collected in-game power-up; the getters read the running total and the
		/// mission-only count.
		/// </summary>
		public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
		{
			powerUpData.EnumeratePowerUpCollected(powerUp);
		}

		public int GetPowerUpCollected(InGamePowerUpType powerUp)
		{
			return powerUpData.GetPowerUpCollected(powerUp);
		}

		public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			return powerUpData.GetPowerUpCollectedInMission(powerUp);
		}

		/// <summary>
		/// Treasure ownership is a flag per UltimateMysteryBoxTreasure value, set once it is
		/// collected.
		/// </summary>
		public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure)
		{
			return treasureData.GetDoesPlayerHaveTreasure(treasure);
		}

		public void SetTreasureCollected(UltimateMysteryBoxTreasure treasure)
		{
			treasureData.SetTreasureCollected(treasure);
		}

		/// <summary>
		/// Unlock tokens are stored as a count per UnlockToken kind and set to an absolute amount.
		/// </summary>
		public int GetUnlockTokens(UnlockToken token)
		{
			return unlockTokenData.GetUnlockTokens(token);
		}

		public void SetUnlockTokens(UnlockToken token, int amount)
		{
			unlockTokenData.SetUnlockTokens(token, amount);
		}

		/// <summary>
		/// Resets the per-mission counters in six data objects while leaving misc, daily, weekly
		/// and ownership data as they are. A mission counter added to another *Data class needs its
		/// call added here too.
		/// </summary>
		public void ClearMissionData()
		{
			actorDestroyData.ClearMissionData();
			areaData.ClearMissionData();
			comboData.ClearMissionData();
			currencyData.ClearMissionData();
			powerUpData.ClearMissionData();
			scoreData.ClearMissionData();
		}
	}
}
