/*
 * Shows the purchase confirmation holder as a one-second pop-up, with its sound, whenever
 * "PURCHASE_POP_UP" is broadcast. The holder must be assigned first.
 */
using UnityEngine;
using IoC;

public class PurchaseConfirmScreenPresentation : AbstractPresentation, IInitialize {

  public PurchaseConfirmScreenPresentation () { }

  public GameObject purchaseConfirmHolder { private get; set; }

  public void OnInject() {
    Messenger.AddListener("PURCHASE_POP_UP", PopUpScreen);
  }

  private void PopUpScreen () {
    PopUpData popUpData = new PopUpData();
    popUpData.popUp = purchaseConfirmHolder;
    popUpData.length = 1f;
    popUpData.audioType = AudioType.MissionSetComplete;
    Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
  }
}
