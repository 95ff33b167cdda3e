/// <summary>
/// Declares only string constants, with no methods or state, whose names cover scene objects,
/// enemies, projectiles, power-ups, visual effects, audio, daily and weekly challenge pieces and a
/// boss. Values are plain names that often, but not always, match the identifier. For example,
/// FINGER_POINTER holds Hand and WARP_BOX holds ActorWarpBox, so search by value, not by
/// identifier, when tracing a string found elsewhere. As const fields they are inlined into calling
/// code at compile time, so an edited value takes effect only in code recompiled afterwards.
/// </summary>
public class ObjectPoolTypes
{
	public const string LARGE_COIN = "LargeCoin";
	public const string SMALL_COIN = "SmallCoin";
	/// <summary>
	/// FINGER_POINTER holds Hand, not FingerPointer, so a text search for the identifier's words
	/// will not find the value.
	/// </summary>
	public const string TARGET = "Target";
	public const string FINGER_POINTER = "Hand";
	/// <summary>
	/// WARP_BOX adds an Actor prefix in its value, as ACTOR_SPLAT does below; the other entries in
	/// this block carry no prefix.
	/// </summary>
	public const string WARP_BOX = "ActorWarpBox";
	public const string TREASURE_CHEST = "TreasureChest";
	public const string EXIT = "Exit";
	public const string PRESSURE_PAD = "PressurePad";
	public const string FLIP_TILE = "FlipTile";
	public const string TILE_SLIDE = "TileSlide";
	
	/// <summary>
	/// Barrel, SmashableCrate, ShakingCactus and ExplodingBarrel are four distinct values. Barrel
	/// is also a prefix of BarrelHitEffect below, so prefix matching on Barrel would catch more
	/// than one entry.
	/// </summary>
	public const string BARREL = "Barrel";
	public const string SMASHABLE_CRATE = "SmashableCrate";
	public const string SHAKING_CACTUS = "ShakingCactus";
	public const string EXPLODING_BARREL = "ExplodingBarrel";
	public const string WALL = "Wall";
	public const string HORIZONTAL_THREE_GRID_TRACK = "HorizontalThreeGridTrack";
	public const string HORIZONTAL_NINE_GRID_TRACK = "HorizontalNineGridTrack";
	/// <summary>
	/// Five values share the Bomb prefix: Bomb, BombChained, BombBlock, BombOrbit and
	/// BombTranslate. Bomb alone is a prefix of the other four.
	/// </summary>
	public const string BOMB = "Bomb";
	public const string BOMB_CHAINED = "BombChained";
	public const string BOMB_BLOCK = "BombBlock";
	public const string BOMB_ORBIT = "BombOrbit";
	public const string BOMB_TRANSLATE = "BombTranslate";	
	/// <summary>
	/// From here the Enemy prefix appears in values as well as identifiers, so value and identifier
	/// mostly line up apart from casing.
	/// </summary>
	public const string ENEMY_CANNON = "EnemyCannon";	
	public const string ENEMY_COIN_COLLECTOR = "EnemyCoinCollector";
	public const string ENEMY_EXPLODING_PLANT = "EnemyExplodingPlant";	
	public const string ENEMY_PROJECTILE_MAGE = "EnemyProjectileMage";	
	public const string ENEMY_PROJECTILE = "EnemyProjectile";

	public const string ACTOR_SPLAT = "ActorSplat";
	public const string ENEMY_STATIC = "EnemyStatic";
	public const string ENEMY_STATIC_DOUBLE = "EnemyStaticDouble";
	/// <summary>
	/// ENEMY_STATIC_THREE holds EnemyStaticThreeHit, adding Hit, while ENEMY_STATIC_DOUBLE holds
	/// EnemyStaticDouble without it, so the two suffixes are not parallel.
	/// </summary>
	public const string ENEMY_STATIC_THREE = "EnemyStaticThreeHit";
	public const string ENEMY_TRAP_DOOR = "EnemyTrapDoor";
	public const string ENEMY_VENUS_FLY_TRAP = "EnemyVenusFlyTrap";
	/// <summary>
	/// Shield values do not always follow their identifiers. ENEMY_STATIC_SHIELD_BOMB_PROJECTILE
	/// holds EnemyShieldBombProjectile, dropping Static, while ENEMY_STATIC_SHIELD_BOMB keeps it as
	/// EnemyStaticShieldBomb.
	/// </summary>
	public const string ENEMY_STATIC_SHIELD_BOMB = "EnemyStaticShieldBomb";
	public const string ENEMY_STATIC_SHIELD = "EnemyStaticShield";
	public const string ENEMY_SHIELD_PROJECTILE = "EnemyShieldProjectile";
	public const string ENEMY_STATIC_SHIELD_BOMB_PROJECTILE = "EnemyShieldBombProjectile";
	/// <summary>
	/// ENEMY_TOTEM_PILLA holds EnemyTotemPilla, the same Pilla spelling used by
	/// ActorType.TotemPilla in ActorNameUtil.
	/// </summary>
	public const string ENEMY_TOTEM_PILLA = "EnemyTotemPilla";
	public const string ENEMY_TOTEM_BLOCK_SPIKED = "EnemyTotemBlockSpiked";
	public const string ENEMY_BABOON = "EnemyBaboon";
	
	public const string ENEMY_MINE_CART = "EnemyMineCart";
	
	public const string FIRE_WALL = "FireWall";
	public const string ENVIRONMENT_CANNON_GUN_BOMB = "CannonGunBomb";
	
	/// <summary>
	/// COCONUT and BANANA also prefix later effect and audio values such as CoconutExplodingLeft
	/// and BananaSlice, which prefix matching would pick up.
	/// </summary>
	public const string COCONUT = "Coconut";
	public const string BANANA = "Banana";
	public const string WATER_MELON = "WaterMelon";
	
	public const string PLAYER_CORK_PROJECTILE = "PlayerCorkProjectile";
	public const string PLAYER_BOMB_PROJECTILE = "PlayerBombProjectile";
	public const string PLAYER_ONE_HIT_PROJECTILE = "PlayerOneHitProjectile";
	
	public const string FOLLOW_LINE = "FollowLine";
	public const string TOUCH_LINE = "TouchLine";
	public const string TOUCH_CURSOR = "TouchCursor";
	/// <summary>
	/// PARTICAL_EFFECT keeps the spelling Partical in both identifier and value, so the two must
	/// change together to stay in step.
	/// </summary>
	public const string PARTICAL_EFFECT = "ParticalEffect";
	public const string BLOCKED_HIT_EFFECT = "BlockedHitEffect";
	
	/// <summary>
	/// Power-up values use a PowerUp prefix. POWER_UP_CUTLAS holds PowerUpCutlas with one s, unlike
	/// CutlassSwipe and PlayerCharacterCutlassSlash below, so matching on Cutlass misses it.
	/// </summary>
	public const string POWER_UP_CUTLAS = "PowerUpCutlas";
	public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "PowerUpEnemiesDieOnOneHit";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "PowerUpDestroyBombAndShield";
	public const string POWER_UP_COIN_AREA = "PowerUpCoinArea";
	public const string POWER_UP_COIN_MAGNET = "PowerUpCoinMagnet";
	public const string POWER_UP_MYSTERY_BOX = "PowerUpMysteryBox";
	public const string POWER_UP_RUBY = "PowerUpRuby";
	public const string POWER_UP_MULTIPLIER = "PowerUpMultiplier";
	public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "PowerUpPlayerProjectileBomb";
	
	// Effects
	public const string EFFECT_BARREL_HIT = "BarrelHitEffect";
	/// <summary>
	/// EFFECT_BOMB_POWER_UP_EXPLOSION holds PlayerBombExplosionEffect, naming the player bomb
	/// rather than the power-up; search by value to find where it is used.
	/// </summary>
	public const string EFFECT_BOMB_POWER_UP_EXPLOSION = "PlayerBombExplosionEffect";
	public const string EFFECT_SMOKE_TRAIL = "SmokeTrailEffect";
	/// <summary>
	/// Effect values mostly end in Effect, but ComboFirework, LightningBolt, CactusHit and several
	/// exploding entries carry no such suffix.
	/// </summary>
	public const string EFFECT_ENEMY_HIT = "EnemyHitEffect";
	public const string EFFECT_ENEMY_DISAPPEAR = "EnemyDisappearEffect";
	public const string EFFECT_ENEMY_MAGE_CHANGE_POSITION = "EnemyMageChangePositionEffect";
	
	public const string EFFECT_TIKI_STATUE_STATE_CHANGE = "TikiChangeStateEffect";	
	public const string EFFECT_TIKI_CHANGE_POOF = "TikiChangePoofEffect";
	public const string EFFECT_EXPLODING_BARREL = "ExplodingBarrelEffect";
		
	public const string EFFECT_COIN_PICK_UP = "CoinPickUpEffect";
	public const string EFFECT_COMBO_FIREWORK = "ComboFirework";
	
	public const string EFFECT_PLAYER_CHARACTER_SMOKE_TRAIL = "PlayerCharacterSmokeTrail";

    public const string EFFECT_ROCK_HIT = "RockHitEffect";
	public const string EFFECT_STATIC_DOUBLE_HIT = "StaticDoubleHitEffect";
	public const string EFFECT_PROJECTILE_TORNADO = "ProjectileTornado";
	public const string EFFECT_POWER_UP_EFFECT = "PowerUpEffect";
	public const string EFFECT_CANNON_SMOKE = "CannonSmoke";
	public const string EFFECT_CACTUS_HIT = "CactusHit";
	public const string EFFECT_TIKI_TOTEM_SPIKE_HIT = "TikiTotemSpikeHit";
	public const string EFFECT_PLAYER_CHARACTER_CUTLASS_SLASH = "PlayerCharacterCutlassSlash";
	/// <summary>
	/// Names and values diverge here: EFFECT_SLOW_DOWN_EFFECT holds TimeFreezeEffect and, below,
	/// EFFECT_CLEAR_AREA holds LightningStrikeEffect.
	/// </summary>
	public const string EFFECT_SLOW_DOWN_EFFECT = "TimeFreezeEffect";
	/// <summary>
	/// Coconut and banana explosions come as separate Left and Right values, four strings in all.
	/// </summary>
	public const string EFFECT_COCONUT_EXPLODING_LEFT = "CoconutExplodingLeft";
	public const string EFFECT_COCONUT_EXPLODING_RIGHT = "CoconutExplodingRight";
	public const string EFFECT_BANANA_EXPLODING_LEFT = "BananaExplodingLeft";
	public const string EFFECT_BANANA_EXPLODING_RIGHT = "BananaExplodingRight";
	public const string EFFECT_ONE_HIT_EXPLODING = "OneHitExploding";
	public const string EFFECT_ENEMY_PROJECTILE_HIT = "EnemyProjectileHit";
	public const string EFFECT_AREA_SKIP = "AreaSkipEffect";
	public const string EFFECT_BOSS_DEFEAT = "BossDefeatEffect";
	public const string EFFECT_CANNON_BOSS_BARREL_HIT = "CannonBossBarrelHitEffect";
	public const string EFFECT_LIGHTNING_BOLT = "LightningBolt";
	public const string EFFECT_CLEAR_AREA = "LightningStrikeEffect";
	
	// Audio
	public const string AUDIO_PISTOL_POP = "PistolPop";
	public const string AUDIO_PISTOL_ONE_HIT = "PistolOneHitShot";
	public const string AUDIO_PISTOL_CANNON = "PistolCannon";
	public const string AUDIO_COIN = "Coin";
	public const string AUDIO_COIN_LARGE = "CoinLarge";
	public const string AUDIO_ENEMY_PROJECTILE_THROW = "EnemyProjectileThrow";	
	public const string AUDIO_WITCH_DOCTOR_DISAPPEAR = "WitchDoctorDisappear";
	public const string AUDIO_TIKI_TRANSFORMATION = "TikiTransformation";
	public const string AUDIO_TIKI_TRANSFORMATION_LAVA = "TikiTransformationLava";
	public const string AUDIO_POWER_UP_START = "PowerUpStart";
	public const string AUDIO_POWER_UP_COUNT_DOWN = "PowerUpCountDown";
	public const string AUDIO_POWER_UP_END = "PowerUpEnd";
	public const string AUDIO_COCONUT_FIRE = "CoconutFire";
	public const string AUDIO_STATIC_DOUBLE = "StaticDouble";
	/// <summary>
	/// ExplodingBarrelAudio differs from ExplodingBarrelEffect and the plain ExplodingBarrel only
	/// by suffix, which keeps the three values distinct.
	/// </summary>
	public const string AUDIO_EXPLODING_BARREL = "ExplodingBarrelAudio";	
	public const string AUDIO_CRATE_SMASH = "CrateSmash";
	public const string AUDIO_BARREL_SMASH = "BarrelSmash";
	public const string AUDIO_BOOM_SPLAT = "BoomSplat";
	public const string AUDIO_TRAPDOOR_OPEN = "TrapdoorOpen";
	public const string AUDIO_TRAPDOOR_CLOSE = "TrapdoorClose";
	public const string AUDIO_CONTINUE = "ContinueAudio";
	public const string AUDIO_PURCHASED = "PurchasedAudio";
	public const string AUDIO_MISSION_GOAL_COMPLETE = "MissionGoalComplete";
	public const string AUDIO_MISSION_SET_COMPLETE = "MissionSetComplete";

	/// <summary>
	/// Numbered variants here and below start at 1, not 0. The four footstep values are Footsteps1
	/// to Footsteps4, with a plural Footsteps unlike the identifiers.
	/// </summary>
	public const string AUDIO_FOOTSTEP_1 = "Footsteps1";
	public const string AUDIO_FOOTSTEP_2 = "Footsteps2";
	public const string AUDIO_FOOTSTEP_3 = "Footsteps3";
	public const string AUDIO_FOOTSTEP_4 = "Footsteps4";
	
	public const string AUDIO_MONKEY_1 = "Monkey1";
	public const string AUDIO_MONKEY_2 = "Monkey2";
	public const string AUDIO_MONKEY_3 = "Monkey3";
	public const string AUDIO_MONKEY_HIT = "MonkeyHit";
	
	
	public const string AUDIO_SELECT_TICK = "SelectTick";
	public const string AUDIO_GAME_MUSIC = "GameMusic";
	public const string AUDIO_COIN_RUSH_MUSIC = "CoinRushMusic";
	public const string AUDIO_MENU_MUSIC = "MenuMusic";
	public const string AUDIO_CACTUS_HIT = "CactusHitAudio";
	public const string AUDIO_COIN_COLLECTOR_HIT = "CoinCollectorHit";
	public const string AUDIO_HIGH_SCORE = "HighScore";
	public const string AUDIO_LAVA_TOUCH = "LavaTouch";
	public const string AUDIO_MYSTERY_BOX = "MysteryBox";
	public const string AUDIO_BANANA_SLICE = "BananaSlice";
	public const string AUDIO_COCONUT_SLICE = "CoconutSlice";
	/// <summary>
	/// Six targeting values numbered 1 to 6, and three combo values below numbered 1 to 3, each
	/// differing only in the trailing digit.
	/// </summary>
	public const string AUDIO_ACTOR_TARGETED_1 = "ActorTargeted1";
	public const string AUDIO_ACTOR_TARGETED_2 = "ActorTargeted2";
	public const string AUDIO_ACTOR_TARGETED_3 = "ActorTargeted3";
	public const string AUDIO_ACTOR_TARGETED_4 = "ActorTargeted4";
	public const string AUDIO_ACTOR_TARGETED_5 = "ActorTargeted5";
	public const string AUDIO_ACTOR_TARGETED_6 = "ActorTargeted6";
	
	public const string AUDIO_COMBO_1 = "Combo1";
	public const string AUDIO_COMBO_2 = "Combo2";
	public const string AUDIO_COMBO_3 = "Combo3";
	public const string AUDIO_BANNER_APPEAR = "BannerAppear";
	public const string AUDIO_AREA_BANNER_APPEAR = "AreaBannerAppear";
	public const string AUDIO_AREA_BANNER_DISAPPEAR = "AreaBannerDisappear";
	public const string AUDIO_PLAYER_HIT_BY_PROJECTILE = "PlayerHitByProjectile";
	public const string AUDIO_START_GAME_SOUND = "StartGameSound";
	public const string AUDIO_TREASURE_CHEST_OPEN_POSITIVE = "TreasureChestOpenPositive";
	public const string AUDIO_TREASURE_CHEST_OPEN_NEGATIVE = "TreasureChestOpenNegative";
    public const string AUDIO_ROCK_HAMMER_HIT = "RockHammerHit";
	public const string AUDIO_MULTIPLIER_POWER_UP_HIT = "MultiplierPowerUpHit";
	public const string AUDIO_COIN_HOOK_POWER_UP = "CoinHookPowerUp";
	public const string AUDIO_CUTLASS_SWIPE = "CutlassSwipe";
	public const string AUDIO_CUTLASS_POWER_UP = "CutlassPowerUp";
	public const string AUDIO_DIFFICULTY_BANNER = "DifficultyBanner";
	
	// Daily Challenge
	public const string AUDIO_CAMERA_ZOOM_IN = "CameraZoomIn";
	public const string AUDIO_CAMERA_ZOOM_OUT = "CameraZoomOut";
	
	/// <summary>
	/// Nine slide pieces and nine power-up pieces, each numbered 1 to 9 with no zero padding.
	/// Sorting these values as text keeps them in numeric order only because none reaches 10.
	/// </summary>
	public const string DAILY_CHALLENGE_SLIDE_PIECE_1 = "DailyChallengeSlidePiece1";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_2 = "DailyChallengeSlidePiece2";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_3 = "DailyChallengeSlidePiece3";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_4 = "DailyChallengeSlidePiece4";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_5 = "DailyChallengeSlidePiece5";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_6 = "DailyChallengeSlidePiece6";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_7 = "DailyChallengeSlidePiece7";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_8 = "DailyChallengeSlidePiece8";
	public const string DAILY_CHALLENGE_SLIDE_PIECE_9 = "DailyChallengeSlidePiece9";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_1 = "DailyChallengePowerUpPiece1";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_2 = "DailyChallengePowerUpPiece2";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_3 = "DailyChallengePowerUpPiece3";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_4 = "DailyChallengePowerUpPiece4";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_5 = "DailyChallengePowerUpPiece5";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_6 = "DailyChallengePowerUpPiece6";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_7 = "DailyChallengePowerUpPiece7";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_8 = "DailyChallengePowerUpPiece8";
	public const string DAILY_CHALLENGE_POWER_UP_PIECE_9 = "DailyChallengePowerUpPiece9";
	/// <summary>
	/// PickUp, PutDown and PowerUp complete the DailyChallenge group. DailyChallengePowerUp is also
	/// the prefix of all nine DailyChallengePowerUpPiece values.
	/// </summary>
	public const string DAILY_CHALLENGE_PICK_UP = "DailyChallengePickUp";
	public const string DAILY_CHALLENGE_PUT_DOWN = "DailyChallengePutDown";
	public const string DAILY_CHALLENGE_POWER_UP = "DailyChallengePowerUp";
	
	// Weekly Challenge
	public const string WEEKLY_CHALLENGE_TOKEN_01 = "01_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_02 = "02_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_03 = "03_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_04 = "04_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_05 = "05_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_06 = "06_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_07 = "07_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_08 = "08_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_09 = "09_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_10 = "10_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_11 = "11_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_12 = "12_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_13 = "13_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_14 = "14_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_15 = "15_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_16 = "16_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_17 = "17_WeeklyChallengeToken";
	public const string WEEKLY_CHALLENGE_TOKEN_18 = "18_WeeklyChallengeToken";
	
	// Cannon Boss
	public const string CANNON_BOSS = "CannonBoss";
	public const string CANNON_BOSS_PROJECTILE = "CannonBossProjectile";
	/// <summary>
	/// COCONUT_BOSS_PROJECTILE sits in the cannon boss group, but its value starts with Coconut, so
	/// prefix matching on CannonBoss misses it.
	/// </summary>
	public const string COCONUT_BOSS_PROJECTILE = "CoconutBossProjectile";
	public const string CANNON_BOSS_INTRO_MUSIC = "CannonBossIntroMusic";
	public const string CANNON_BOSS_CANNONS_HIT = "CannonBossCannonsHit";
	public const string CANNON_BOSS_MELON_REBOUND_1 = "CannonBossMelonRebound1";
	public const string CANNON_BOSS_MELON_REBOUND_2 = "CannonBossMelonRebound2";
	public const string CANNON_BOSS_MELON_REBOUND_3 = "CannonBossMelonRebound3";
	public const string CANNON_BOSS_MELON_REBOUND_4 = "CannonBossMelonRebound4";
	public const string CANNON_BOSS_MELON_REBOUND_5 = "CannonBossMelonRebound5";
	public const string CANNON_BOSS_CANNON_FIRE = "CannonBossCannonFire";
	public const string CANNON_BOSS_BARREL_ROTATE = "CannonBossBarrelRotate";
	public const string CANNON_BOSS_MELON_LOCKON = "CannonBossMelonLockon";
	public const string CANNON_BOSS_FAIL_PHASE = "CannonBossFailPhase";
	public const string CANNON_BOSS_LAUGH = "CannonBossLaugh";
	public const string CANNON_BOSS_DEATH = "CannonBossDeath";
	/// <summary>
	/// The hurt values are CannonBossHurt, CannonBossHurt2 and CannonBossHurt3. The first has no 1,
	/// so building them as CannonBossHurt plus an index gives CannonBossHurt1, which is not a value
	/// here.
	/// </summary>
	public const string CANNON_BOSS_HURT = "CannonBossHurt";
	public const string CANNON_BOSS_HURT_2 = "CannonBossHurt2";
	public const string CANNON_BOSS_HURT_3 = "CannonBossHurt3";
	public const string CANNON_BOSS_DAZED = "CannonBossDazed";
	public const string CANNON_BOSS_LIFE_1 = "CannonBossLife1";
	public const string CANNON_BOSS_LIFE_2 = "CannonBossLife2";
	public const string CANNON_BOSS_LIFE_3 = "CannonBossLife3";
	public const string CANNON_BOSS_REMOVED = "CannonBossRemoved";
}
