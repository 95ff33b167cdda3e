/*
 * Shows a one-second pop-up for a free ruby award received through "FREE_RUBY_POP_UP". The amount
 * is exposed as countValue. The holder object must be assigned before a pop-up is requested.
 */
using UnityEngine;
using IoC;

public class FreeRubyConfirmScreenPresentation : AbstractPresentation, IInitialize {

  public FreeRubyConfirmScreenPresentation () { }

  public readonly string countPropertyChanged = "countPropertyChanged";

  public GameObject holder { private get; set; }

  public int countValue { get; private set; }

  public void OnInject() {
    Messenger.AddListener<int>("FREE_RUBY_POP_UP", FreeRuby);
  }

  private void FreeRuby (int amount) {
    countValue = amount;
    PopUpScreen();
  }

  private void PopUpScreen () {
    // Raised before the pop-up is broadcast, so the count can be refreshed before the pop-up is
    // displayed.
    UpdateProperty (countPropertyChanged);

    PopUpData popUpData = new PopUpData();
    popUpData.popUp = holder;
    popUpData.length = 1f;
    popUpData.audioType = AudioType.MissionSetComplete;
    Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
  }
}
