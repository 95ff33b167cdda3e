/// <summary>
/// Messenger event names for payment results and ground template pooling.
/// Each value is the name the other side of the event uses.
/// </summary>
public static class NotificationIds
{
	public const string EXTERNAL_GET_ITEMS_FOR_SALE = "EXTERNAL_GET_ITEMS_FOR_SALE";
	public const string GROUND_TEMPLATES_POOLED = "GROUND_TEMPLATES_POOLED";
	public const string GROUND_TEMPLATES_SWAPPED = "GROUND_TEMPLATES_SWAPPED";
	public const string GROUND_TEMPLATE_SWAP_COMPLETE = "GROUND_TEMPLATE_SWAP_COMPLETE";
	public const string PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS = "PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS";
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL";
	public const string PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY";
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PURCHASE_ALERT_CLOSED = "PURCHASE_ALERT_CLOSED";
	public const string PURCHASE_POP_UP = "PURCHASE_POP_UP";
}
