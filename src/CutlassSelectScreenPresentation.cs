/*
 * Runs the cutlass select screen and its purchase flow. PurchaseCutlass remembers the cutlass and
 * broadcasts "MAKE_PAYMENT" with "CUTLASS_UNLOCKED" as the callback message. The handler for that
 * message then logs the purchase, marks the cutlass owned and selects it for the player.
 */
using UnityEngine;
using IoC;

public class CutlassSelectScreenPresentation : AbstractPresentation, IInitialize {

  /// <summary>
  /// Written by PurchaseCutlass and read by CutlassUnlocked, so a purchase request must precede its
  /// unlock callback.
  /// </summary>
  private PlayerCutlass cutlass;

  public CutlassSelectScreenPresentation () { }

  [Inject]
  public PlayerCutlassModel playerCutlassModel { private get; set; }
  [Inject]
  public PlayerModel playerModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("CUTLASS_SELECT_SCREEN", DisplayScreen);
    Messenger.AddListener ("ENCYCLOPEDIA_SCREEN", HideScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);
    Messenger.AddListener<PlayerCutlass> ("PURCHASE_CUTLASS", PurchaseCutlass);
    Messenger.AddListener<InternalPaymentDetails> ("CUTLASS_UNLOCKED", CutlassUnlocked);
  }

  public void PlayerCutlassSelected (PlayerCutlass playerCutlass) {
    playerModel.playerCutlass = playerCutlass;
    Messenger.Broadcast("CREATE_PLAYER");
  }

  protected override void SetScreen () {
    analyticsScreen = "CUTLASS_SELECT_SCREEN";
    screen = screenModel.cutlassSelectScreen;
  }

  private void PurchaseCutlass (PlayerCutlass playerCutlass) {
    cutlass = playerCutlass;

    InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
    paymentDetails.paymentAmount = playerCutlass.cost;
    paymentDetails.paymentType = playerCutlass.paymentType;
    paymentDetails.data = playerCutlass.unlockToken;
    paymentDetails.callbackMessage = "CUTLASS_UNLOCKED";
    Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
  }

  /// <summary>
  /// The payment argument is ignored; the unlocked cutlass comes from the stored field.
  /// </summary>
  private void CutlassUnlocked (InternalPaymentDetails payment) {
    analytics.LogEventWihParams("PLAYER_CUTLASS_PURCHASED", new string[]{cutlass.type.ToString()});
    playerCutlassModel.OwnCutlass(cutlass.type);
    PlayerCutlassSelected(cutlass);
  }
}
