/*
 * Spends one of three in-game balances for an internal purchase: coins, premium currency or unlock
 * tokens, chosen by the payment type in paymentDetails. It acts only when the payment model has no
 * payment in progress, and it sets that flag first. On success it deducts the amount, broadcasts
 * the details on their own callback message, logs the purchase and calls SuccessAlert. On failure
 * it stores the shortfall on the payment model and broadcasts a failure notice specific to the
 * balance.
 */
#region using


using IoC;

#endregion

public class InternalPaymentCommand : Command.ICommand
{
	[Inject]
    public IAnalytics  analytics { private get; set; }
	
	[Inject]
    public PaymentModel  paymentModel { private get; set; }
		
	[Inject]
    public CoinsModel  coinsModel { private get; set; }
	
	[Inject]
    public UnlockTokenModel  characterTokenModel { private get; set; }
	
	[Inject]
    public PremiumCurrencyModel  premiumCurrencyModel { private get; set; }

	public InternalPaymentDetails paymentDetails{ private get; set; }

    public void Execute()
	{
		if( paymentModel.paymentInProgress == false )
		{
			paymentModel.paymentInProgress = true;
			
			switch( paymentDetails.paymentType )
			{
				case InternalPaymentType.SoftCurrency:
					SoftCurrency();
					break;
				case InternalPaymentType.PremiumCurrency:
					// Both premium cases share one path; they differ only in the failure notice
					// that is broadcast.
					PremiumCurrency( NotificationIds.PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY );
					break;
				case InternalPaymentType.PremiumCurrencyUpSell:
					PremiumCurrency( NotificationIds.PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL );
					break;
				case InternalPaymentType.UnlockToken:
					CharacterToken();
					break;
			}
		}
	}
	
	private void SoftCurrency()
	{
		// The check allows an exact match, so a price equal to the balance succeeds and leaves
		// zero.
		if( coinsModel.playerCoins >= paymentDetails.paymentAmount )
		{	
			coinsModel.DecreaseUserCoinAmount( paymentDetails.paymentAmount );

			Messenger.Broadcast<InternalPaymentDetails>( paymentDetails.callbackMessage, paymentDetails );
			analytics.LogEventWihParams( "INTERNAL_SOFT_CURRENCY_PURCHASE", new string[]{ paymentDetails.paymentAmount.ToString() } );
			
			SuccessAlert();
		}
		else
		{
			// For example, a price of 300 against 120 coins stores a shortfall of 180 before the
			// failure notice goes out.
			paymentModel.softCurrencyAmountNeeded = paymentDetails.paymentAmount - coinsModel.playerCoins;
			Messenger.Broadcast( NotificationIds.PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY );
		}
	}
	
	private void PremiumCurrency( string failMessage )
	{
		if( premiumCurrencyModel.playerPremiumCurrency >= paymentDetails.paymentAmount )
		{	
			premiumCurrencyModel.DecreasePlayerPremiumCurrency( paymentDetails.paymentAmount );
			
			Messenger.Broadcast<InternalPaymentDetails>( paymentDetails.callbackMessage, paymentDetails );
			analytics.LogEventWihParams( "INTERNAL_PREMIUM_CURRENCY_PURCHASE", new string[]{ paymentDetails.paymentAmount.ToString() } );
			
			SuccessAlert();
		}
		else
		{
			// The premium shortfall is stored the same way, price minus current premium balance,
			// and the notice sent is the one the caller chose.
			paymentModel.premiumCurrencyAmountNeeded = paymentDetails.paymentAmount - premiumCurrencyModel.playerPremiumCurrency;
			Messenger.Broadcast( failMessage );
		}
	}
	
	private void CharacterToken()
	{	
		// For token payments, data carries which kind of unlock token to spend, and the balance
		// check and deduction both use that kind.
		UnlockToken type = (UnlockToken)paymentDetails.data;

		if( characterTokenModel.GetUnlockTokens( type ) >= paymentDetails.paymentAmount )
		{	
			characterTokenModel.DecreaseCharacterTokens( type, paymentDetails.paymentAmount );
	
			Messenger.Broadcast( paymentDetails.callbackMessage, paymentDetails );
			analytics.LogEventWihParams( "INTERNAL_CHARACTER_TOKEN_PURCHASE", new string[]{ paymentDetails.paymentAmount.ToString() } );
			
			SuccessAlert();
		}
		else
		{
			// The shortfall is the price minus the tokens held of that kind, read again after the
			// failed check.
			paymentModel.tokensNeeded = paymentDetails.paymentAmount - characterTokenModel.GetUnlockTokens( type );
			Messenger.Broadcast( NotificationIds.PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS );
		}
	}
	
	/// <summary>
	/// Runs only after a successful deduction. It broadcasts the pop-up and the purchased sound,
	/// then clears the in-progress flag so another payment can start.
	/// </summary>
	private void SuccessAlert()
	{
		Messenger.Broadcast( NotificationIds.PURCHASE_POP_UP );
		Messenger.Broadcast( NotificationIds.PLAY_AUDIO, AudioType.Purchased );
		paymentModel.paymentInProgress = false;
	}	
	
	private void CloseAlert( string str )
	{
		paymentModel.paymentInProgress = false;
	}
}
