/// <summary>
/// Defines string identifiers for payment messages: a payment request, a failure notice for each
/// kind of shortage and for external failure, the steps of the external store, and notices of what
/// a payment bought or unlocked.
/// </summary>
public class PaymentMessage 
{
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";
	
	// Message to fail
	public const string PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY"; 
	/// <summary>
	/// This value is separate from the plain premium shortage value, so the two cases can be told
	/// apart when message strings are compared.
	/// </summary>
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL"; 
	
	public const string PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS = "PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS";
	public const string PAYMENT_FAIL_EXTERNAL = "PAYMENT_FAIL_EXTERNAL";
	
	/// <summary>
	/// These are external store messages: asking to buy currency, asking for and setting the items
	/// for sale, and the notices that items were added, one was bought, or listing failed.
	/// </summary>
	public const string EXTERNAL_BUY_CURRENCY = "EXTERNAL_BUY_CURRENCY";
	public const string EXTERNAL_GET_ITEMS_FOR_SALE = "EXTERNAL_GET_ITEMS_FOR_SALE";
	public const string EXTERNAL_SET_STORE_ITEMS = "EXTERNAL_SET_STORE_ITEMS";
	public const string EXTERNAL_STORE_ITEMS_ADDED = "EXTERNAL_STORE_ITEMS_ADDED";
	public const string EXTERNAL_ITEM_PURCHASED = "EXTERNAL_ITEM_PURCHASED";
	public const string EXTERNAL_STORE_ITEMS_FAIL = "EXTERNAL_STORE_ITEMS_FAIL";
	
	public const string PURCHASE_ALERT_CLOSED = "PURCHASE_ALERT_CLOSED";
	
	public const string SILENT_RESTORE = "SILENT_RESTORE";

	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";

	public const string MISSION_SKIP = "MISSION_SKIP";

	public const string CURRENCY_BROUGHT = "CURRENCY_BROUGHT";

	public const string CHARACTER_UNLOCKED = "CHARACTER_UNLOCKED";
	
	public const string CUTLASS_UNLOCKED = "CUTLASS_UNLOCKED";
}
