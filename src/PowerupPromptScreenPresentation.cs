/*
 * Presentation for the power-up prompt screen. It shows on POWER_UP_PROMPT_SCREEN, hides on
 * GENERATE_INTRO_AREA, and gives the view its title, coin count and single-use power-up counts.
 * Coin changes and power-up increases fire the valueChanged callbacks at the end of the frame. The
 * button methods broadcast purchase or start messages instead of changing the models directly.
 */
using UnityEngine;
using System.Collections;

//Mediates between Power Up Prompt screen and the domain
public class PowerupPromptScreenPresentation : AbstractPresentation, IoC.IInitialize {
    /// <summary>
    /// Property key that views pass to RegisterPropertyUpdate to be told when coins or power-up
    /// counts change.
    /// </summary>
    public readonly string valueChanged = "valueChanged";

    [IoC.Inject] public MissionModel missionModel { private get; set; }
    [IoC.Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
    [IoC.Inject] public TutorialModel tutorialModel { private get; set; }
    [IoC.Inject] public CoinsModel coinsModel { private get; set; }

    public void OnInject() {
        Listeners();
    }

    private void Listeners() {
        Messenger.AddListener("POWER_UP_PROMPT_SCREEN", DisplayScreen);
        // StartGame broadcasts this same message, so starting the game also hides this screen.
        Messenger.AddListener("GENERATE_INTRO_AREA", HideScreen);
        Messenger.AddListener<int>("COINS_UPDATE", UpdateCoins);
        Messenger.AddListener<PowerUpSingleUse>("POWER_UP_SINGLE_USE_INCREASE", PowerUpIncrease);
    }

    protected override void SetScreen() {
        analyticsScreen = "POWER_UP_PROMPT_SCREEN";
        screen = screenModel.powerUpPromptScreen;
    }

    private void UpdateCoins(int coins) {
        // The coin value is ignored; views re-read it through GetPlayerCoins when the callback
        // fires.
        Coroutiner.StartCoroutine(UpdateData());
    }

    private void PowerUpIncrease(PowerUpSingleUse powerUp) {
        Coroutiner.StartCoroutine(UpdateData());
    }

    private IEnumerator UpdateData() {
        // The callbacks run at the end of the current frame, not inside the COINS_UPDATE or
        // power-up message handler.
        yield return new WaitForEndOfFrame();
        UpdateProperty(valueChanged);
    }

    public string GetTitleText() {
        string mission = Localization.instance.Get("menuScreenMissionSet");
        // Adds one to the position, so position 0 shows the localized text followed by " 1".
        return mission + " " + (missionModel.missionSetPosition + 1);
    }

    public int GetPlayerCoins() {
        return coinsModel.playerCoins;
    }

    public void StartGame() {
        Messenger.Broadcast("GENERATE_INTRO_AREA");
    }

    public int GetAreaSkipAmount() {
        return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
    }

    public void SkipAreaButton() {
        // Opens the buy screen for the area skip power-up rather than spending one here. The bonus
        // and cutlass buttons do the same for their own types.
        Messenger.Broadcast("BUY_POWER_UP_SCREEN", PowerUpSingleUse.AreaSkip);
    }

    public int GetBonusAmount() {
        return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus);
    }
    
    public void BonusButton() {
        Messenger.Broadcast("BUY_POWER_UP_SCREEN", PowerUpSingleUse.ScoreBonus);
    }

    public int GetCutlassAmount() {
        return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
    }
   
    public void CutlassButton() {
        Messenger.Broadcast("BUY_POWER_UP_SCREEN", PowerUpSingleUse.Cutlas);
    }
}
