/// <summary>
/// Mission goal kinds; six have InSession partners, while SpendCoins and MysteryBoxPurchased do
/// not.
/// </summary>
public enum MissionTypes {
    ClearAreas,
    ClearAreasInSession,
    ActorType,
    ActorTypeInSession,
    MaxCombo,
    MaxComboInSession,
    CollectCoins,
    CollectCoinsInSession,
    Score,
    ScoreInSession,
    PowerUp,
    PowerUpInSession,
    SpendCoins,
    MysteryBoxPurchased
}
