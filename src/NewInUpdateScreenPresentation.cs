/*
 * Shows the new-in-this-update screen on "MENU_SCREEN_ADVERT", but only if MenuScreenModel says it
 * should show. Close hides it and records it as viewed.
 */
using UnityEngine;
using IoC;

public class NewInUpdateScreenPresentation : AbstractPresentation, IInitialize {

  public NewInUpdateScreenPresentation () { }

  [Inject]
  public MenuScreenModel menuScreenModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("MENU_SCREEN_ADVERT", DisplayNewContent);
    Messenger.AddListener ("MENU_SCREEN", Close);
  }

  protected override void SetScreen () {
    analyticsScreen = "NEW_IN_THIS_UPDATE_SCREEN";
    screen = screenModel.newInUpdateScreenScreen;
  }

  private void DisplayNewContent () {
    bool testForDisplay = menuScreenModel.DisplayNewInUpdate();
    
    if (testForDisplay) {
      DisplayScreen();
    }
  }

  public void Close () {
    // Marks the screen as viewed so later DisplayNewInUpdate checks can take that into account.
    menuScreenModel.SetNewInUpdateViewed();
    HideScreen();
  }
}
