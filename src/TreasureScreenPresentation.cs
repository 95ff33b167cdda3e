/*
 * Shows the treasure screen on "TREASURE_SCREEN" and hides it on "MENU_SCREEN". It answers the
 * view's questions about each UltimateMysteryBox treasure by passing them straight to the model.
 */
using UnityEngine;
using IoC;

public class TreasureScreenPresentation : AbstractPresentation, IInitialize {
  
  public TreasureScreenPresentation () { }

  [Inject]
  public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("TREASURE_SCREEN", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "TREASURE_SCREEN";
    screen = screenModel.treasureScreen;
  }

  public void BackButton () {
    Messenger.Broadcast ("MENU_SCREEN");
  }

  /// <summary>
  /// Ownership, name and description are all read live from the model on each call.
  /// </summary>
  public bool GetDoesPlayerHaveTreasure (UltimateMysteryBoxTreasure treasure) {
    return ultimateMysteryBoxModel.GetDoesPlayerHaveTreasure(treasure);
  }

  public string GetTreasureName (UltimateMysteryBoxTreasure treasure) {
    return ultimateMysteryBoxModel.GetTreasureName(treasure);
  }

  public string GetTreasureDescription (UltimateMysteryBoxTreasure treasure) {
    return ultimateMysteryBoxModel.GetTreasureDescription(treasure);
  }
}
