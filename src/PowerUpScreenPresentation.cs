/*
 * Drives the power-up screen, where one item is selected at a time, either a single-use power-up
 * or an upgrade. The type field records which kind was picked last. GetName, GetDescription,
 * GetAmount and BuyPowerUp each branch on it to ask the matching model. Purchases are sent as
 * "MAKE_PAYMENT" broadcasts. Update messages from elsewhere are turned into UpdateProperty calls
 * for the view.
 */
using UnityEngine;
using IoC;

public class PowerUpScreenPresentation : AbstractPresentation, IInitialize {
  private enum PowerUpTypeSelected {
    SingleUse,
    Upgrade
  }

  /// <summary>
  /// Starts as SingleUse, the enum's first value. Init and Enable also select ClearArea.
  /// </summary>
  private PowerUpTypeSelected type;

  public readonly string singleUsePropertyChanged = "singleUsePropertyChanged";
  public readonly string powerUpUpgradePropertyChanged = "powerUpUpgradePropertyChanged";
  public readonly string singleUseAmountPropertyChanged = "singleUseAmountPropertyChanged";
  public readonly string powerUpUpgradeLevelPropertyChanged = "powerUpUpgradeLevelPropertyChanged";

  public PowerUpScreenPresentation () { }

  [Inject]
  public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
  [Inject]
  public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }
  [Inject]
  public MenuScreenModel menuScreenModel { private get; set; }

  /// <summary>
  /// Only meaningful while type is SingleUse.
  /// </summary>
  public PowerUpSingleUse powerUpSingleUseSelected { get; private set; }
  /// <summary>
  /// Only meaningful while type is Upgrade.
  /// </summary>
  public PowerUp powerUpSelected { get; private set; }

  public void OnInject() {
    Messenger.AddListener ("POWERUP_SCREEN", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("MENU_SCREEN_ADVERT", HideScreen);
    Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);
    Messenger.AddListener ("POWER_UP_SINGLE_USE_UPDATED", PowerUpSingleUseAmountUpdate);
    Messenger.AddListener<PowerUp> ("POWER_UP_UPGRADE_UPDATED", PowerUpUpgradeUpdate);
  }

  /// <summary>
  /// Selects ClearArea and also broadcasts "MENU_POP_UP", which Enable does not.
  /// </summary>
  public void Init() {
    SingleUsePowerUpButton(PowerUpSingleUse.ClearArea);
    Messenger.Broadcast("MENU_POP_UP");
  }

  public void Enable() {
    SingleUsePowerUpButton(PowerUpSingleUse.ClearArea);
  }

  protected override void SetScreen () {
    analyticsScreen = "POWERUP_SCREEN";
    screen = screenModel.powerUpScreen;
  }

  public void StartGameButton () {
    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StartGameSound);
    Messenger.Broadcast("STOP_MENU_MUSIC");
    Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
  }

  public void BackButton () {
    Messenger.Broadcast("MENU_SCREEN");
  }

  /// <summary>
  /// Switches the selection to single use; the view is told through singleUsePropertyChanged.
  /// </summary>
  public void SingleUsePowerUpButton (PowerUpSingleUse powerUpSingleUse) {
    type = PowerUpTypeSelected.SingleUse;
    powerUpSingleUseSelected = powerUpSingleUse;
    UpdateProperty(singleUsePropertyChanged);
  }

  /// <summary>
  /// Switches the selection to an upgrade. The previous single-use choice stays stored but is
  /// ignored until type switches back.
  /// </summary>
  public void PowerUpUpgradeButton (PowerUp powerUp) {
    type = PowerUpTypeSelected.Upgrade;
    powerUpSelected = powerUp;
    UpdateProperty (powerUpUpgradePropertyChanged);
  }

  public int GetSingleUsePowerUpCount (PowerUpSingleUse powerUpSingleUse) {
    return powerUpSingleUseModel.GetSingleUseAmount (powerUpSingleUse);
  }

  public PowerUpUpgrade GetPowerUpUpgrade (PowerUp powerUp) {
    return powerUpUpgradeModel.GetPowerUpUpgrade (powerUp);
  }

  public bool IsMaxUpgrade (PowerUp powerUp) {
    return powerUpUpgradeModel.IsMaxUpgrade (powerUp);
  }

  public string GetName () {
    if (type == PowerUpTypeSelected.SingleUse) {
      return powerUpSingleUseModel.GetPowerUpSingleUseName(powerUpSingleUseSelected);
    } else if (type == PowerUpTypeSelected.Upgrade) {
      return powerUpUpgradeModel.GetPowerUpName(powerUpSelected);
    }

    // Falls through here only if type holds neither enum value.
    return null;
  }

  public string GetDescription () {
    if (type == PowerUpTypeSelected.SingleUse) {
      return powerUpSingleUseModel.GetPowerUpSingleUseDescription(powerUpSingleUseSelected);
    } else if (type == PowerUpTypeSelected.Upgrade) {
      return powerUpUpgradeModel.GetPowerUpDescription(powerUpSelected);
    }

    return null;
  }

  public int GetAmount () {
    if (type == PowerUpTypeSelected.SingleUse) {
      return powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUseSelected);
    } else if (type == PowerUpTypeSelected.Upgrade) {
      return powerUpUpgradeModel.GetCostOfNextUpgrade(powerUpSelected);
    }

    return 0;
  }

  /// <summary>
  /// Buys whichever item was selected last.
  /// </summary>
  public void BuyPowerUp () {
    if (type == PowerUpTypeSelected.SingleUse) {
      PurchaseSingleUse(powerUpSingleUseSelected);
    } else if (type == PowerUpTypeSelected.Upgrade) {
      BuyPowerUpUpgrade (powerUpSelected);
    }
  }

  public InternalPaymentType GetSingleUseCurrency (PowerUpSingleUse singleUse) {
    return powerUpSingleUseModel.GetSingleUseCurrency (singleUse);
  }

  /// <summary>
  /// Only ClearArea and SlowDown map to new-content flags; any other single use reports false.
  /// </summary>
  public bool GetNewContent (PowerUpSingleUse powerUpSingleUse) {
    MenuScreenButtonTypes type;
    
    if (powerUpSingleUse == PowerUpSingleUse.ClearArea) {
      type = MenuScreenButtonTypes.ClearAreaPowerUpV150;
      return menuScreenModel.GetMenuButtonNewContent (type);
    }
    if (powerUpSingleUse == PowerUpSingleUse.SlowDown) {
      type = MenuScreenButtonTypes.SlowDownPowerUpV150;
      return menuScreenModel.GetMenuButtonNewContent (type);
    }
    return false;
  }

  private void BuyPowerUpUpgrade (PowerUp powerUp) {
    InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
    // Upgrades are always paid in soft currency, whereas single uses take their currency from the
    // model.
    paymentDetails.paymentType = InternalPaymentType.SoftCurrency;
    // Uses the next-upgrade cost, so the price rises with the current level.
    paymentDetails.paymentAmount = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp);
    paymentDetails.callbackMessage = "POWER_UP_UPGRADE_PURCHASED";
    paymentDetails.showSuccessfulAlert = true;
    // The PowerUp is carried as data for whoever handles "POWER_UP_UPGRADE_PURCHASED".
    paymentDetails.data = powerUp;
    Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
  }

  private void PurchaseSingleUse (PowerUpSingleUse powerUpSingleUse) {
    InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
    paymentDetails.paymentType = powerUpSingleUseModel.GetSingleUseCurrency(powerUpSingleUse);
    paymentDetails.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUse);
    paymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
    paymentDetails.showSuccessfulAlert = true;
    // Carries the chosen single use so the "POWER_UP_SINGLE_USE_PURCHASED" handler knows what was
    // bought.
    paymentDetails.data = powerUpSingleUse;
    Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
  }

  private void PowerUpSingleUseAmountUpdate () {
    UpdateProperty (singleUseAmountPropertyChanged);
  }

  /// <summary>
  /// The upgraded power-up is ignored; the view is told the upgrade level changed.
  /// </summary>
  private void PowerUpUpgradeUpdate (PowerUp powerUp) {
    UpdateProperty (powerUpUpgradeLevelPropertyChanged);
  }
}
