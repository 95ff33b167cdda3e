/*
 * Runs the character select screen and the unlock flow. A purchase request becomes a
 * "MAKE_PAYMENT" broadcast whose callback message is "CHARACTER_UNLOCKED", while a Facebook like
 * broadcasts that message directly. Both paths store the character first. CharacterUnlocked reads
 * that field rather than its payment argument, then marks the character owned and selects it.
 */
using UnityEngine;
using IoC;

public class CharacterSelectScreenPresentation : AbstractPresentation, IInitialize {
  /// <summary>
  /// Set by PurchaseCharacter or FacebookLike. It must be set before any "CHARACTER_UNLOCKED"
  /// broadcast reaches CharacterUnlocked, which dereferences it.
  /// </summary>
  private PlayerCharacter character;

  public CharacterSelectScreenPresentation () { }

  [Inject]
  public PlayerCharactersModel playerCharactersModel { private get; set; }
  [Inject]
  public PlayerModel playerModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("CHARACTER_SELECT_SCREEN", DisplayScreen);
    Messenger.AddListener ("ENCYCLOPEDIA_SCREEN", HideScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);
    Messenger.AddListener<PlayerCharacter> ("PURCHASE_CHARACTER", PurchaseCharacter);
    Messenger.AddListener<PlayerCharacter> ("FACEBOOK_LIKE_CHARACTER", FacebookLike);
    Messenger.AddListener<InternalPaymentDetails> ("CHARACTER_UNLOCKED", CharacterUnlocked);
  }

  /// <summary>
  /// Stores the choice on the player model, then asks for the player to be rebuilt through
  /// "CREATE_PLAYER".
  /// </summary>
  public void PlayerCharacterSelected (PlayerCharacter playerCharacter) {
    playerModel.playerCharacter = playerCharacter;
    Messenger.Broadcast("CREATE_PLAYER");
  }

  protected override void SetScreen () {
    analyticsScreen = "CHARACTER_SELECT_SCREEN";
    screen = screenModel.characterSelectScreen;
  }

  private void PurchaseCharacter (PlayerCharacter playerCharacter) {
    character = playerCharacter;

    InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
    paymentDetails.paymentAmount = playerCharacter.cost;
    paymentDetails.paymentType = playerCharacter.paymentType;
    paymentDetails.data = playerCharacter.unlockToken;
    paymentDetails.callbackMessage = "CHARACTER_UNLOCKED";
    Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
  }

  private void FacebookLike (PlayerCharacter playerCharacter) {
    character = playerCharacter;
    analytics.LogEventWihParams("PLAYER_CHARACTER_FACEBOOK_LIKE", new string[]{playerCharacter.playerCharacterType.ToString()});
    Messenger.Broadcast ("FACEBOOK_LIKE_GAME");
    // Like-to-unlock skips payment and unlocks at once. The payment argument is a default value
    // that CharacterUnlocked never reads.
    Messenger.Broadcast<InternalPaymentDetails>("CHARACTER_UNLOCKED", default(InternalPaymentDetails));
  }

  private void CharacterUnlocked (InternalPaymentDetails payment) {
    // Only characters not flagged socialLikeToUnlock log the purchase event; liked unlocks go
    // straight to ownership.
    if (!character.socialLikeToUnlock) {
      analytics.LogEventWihParams("PLAYER_CHARACTER_PURCHASED", new string[]{character.playerCharacterType.ToString()});
    }

    playerCharactersModel.OwnCharacter(character.playerCharacterType);
    PlayerCharacterSelected(character);
  }
}
