/// <summary>
/// One payment request sent with MAKE_PAYMENT; callbackMessage is broadcast with these details once
/// the payment succeeds. data carries what was bought (an int, PowerUp, PowerUpSingleUse or
/// UnlockToken), read back by the callback's listener.
/// </summary>
public class InternalPaymentDetails
{
	public InternalPaymentType paymentType;
	public int paymentAmount;
	public object data;
	public string callbackMessage;
	public bool showSuccessfulAlert;
}
