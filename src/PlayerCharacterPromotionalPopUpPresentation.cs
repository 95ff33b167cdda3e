/*
 * Shows a promotional pop-up for player characters. Buying hands off to the "PURCHASE_CHARACTER"
 * flow. When that unlock completes, the "CHARACTER_UNLOCKED" listener returns to the menu. Closing
 * removes that listener and goes to the power-up screen, which also hides this pop-up.
 */
using UnityEngine;
using IoC;

public class PlayerCharacterPromotionalPopUpPresentation : AbstractPresentation, IInitialize {

  public PlayerCharacterPromotionalPopUpPresentation () { }

  [Inject]
  public PlayerCharactersModel playerCharactersModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("PLAYER_CHARACTER_PROMOTION_POP_UP", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("POWERUP_SCREEN", HideScreen);
    Messenger.AddListener ("DAILY_REWARD", HideScreen);
    // Subscribes to the same unlock message the character select screen handles, so a successful
    // purchase here also returns to the menu.
    Messenger.AddListener<InternalPaymentDetails> ("CHARACTER_UNLOCKED", PurchaseCharacter);
  }

  protected override void SetScreen () {
    analyticsScreen = "PLAYER_CHARACTER_PROMOTION_POP_UP";
    screen = screenModel.playerCharacterPromotionalPopUp;
  }

  public void Close () {
    // Removing the listener stops later character unlocks from sending the player to the menu.
    Messenger.RemoveListener<InternalPaymentDetails> ("CHARACTER_UNLOCKED", PurchaseCharacter);
    Messenger.Broadcast ("POWERUP_SCREEN");
  }

  public bool DoesOwnPlayerCharacter (PlayerCharacterType type) {
    return playerCharactersModel.GetPlayerCharacter(type).isOwned;
  }

  public string GetAmount (PlayerCharacterType type) {
    return playerCharactersModel.GetPlayerCharacter(type).cost.ToString();
  }

  public void BuyPlayerCharacter (PlayerCharacterType type) {
    PlayerCharacter playerCharacter = playerCharactersModel.GetPlayerCharacter(type);
    // CharacterSelectScreenPresentation listens for this and starts the payment.
    Messenger.Broadcast<PlayerCharacter> ("PURCHASE_CHARACTER", playerCharacter);
  }

  private void PurchaseCharacter (InternalPaymentDetails details) {
    // The payment details are not used; any completed unlock returns to the menu.
    Messenger.Broadcast("MENU_SCREEN");
  }
}
