/// <summary>
/// The kind of an InternalPaymentDetails request, read from its paymentType field.
/// </summary>
public enum InternalPaymentType {
    SoftCurrency,
    PremiumCurrency,
    PremiumCurrencyUpSell,
    UnlockToken,
    Other
}
