/*
 * Binds each insufficient-funds payment failure event directly to the Execute of its own command,
 * built once in OnInject from the injected factory. None of these events carries data, so no
 * handler methods or command fields are needed.
 */
using IoC;
using UnityEngine;
using Command;

public class NotEnoughCurrencyController : IInitialize 
{
	[Inject]
	public ICommandFactory commandFactory{private get;set;}
	
	//dependency injection
	public void OnInject()
	{
		BuildCommands();
	}	

	//----------
	private void BuildCommands()
	{
		//Not Enough Soft Currency
		ICommand notEnoughsSoftCurrencyCommand = commandFactory.Build<NotEnoughSoftCurrencyCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY",notEnoughsSoftCurrencyCommand.Execute);
		
		//Not Enough Premium Currency
		ICommand notEnoughsPremiumCurrencyCommand = commandFactory.Build<NotEnoughPremiumCurrencyCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY",notEnoughsPremiumCurrencyCommand.Execute);
		
		//Not Enough Tokens
		ICommand notEnoughTokensCommand = commandFactory.Build<NotEnoughTokensCommand>();
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS",notEnoughTokensCommand.Execute);

		//Not Enough Premium Currency with upsell
		ICommand notEnoughPremiumCurrencyUpSellCommand = commandFactory.Build<NotEnoughPremiumCurrencyUpSellCommand>();
		// The upsell failure is a separate event and command from the plain premium-currency
		// failure; whoever sends the event chooses which one to broadcast.
		Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY_DISPLAY_UPSELL",notEnoughPremiumCurrencyUpSellCommand.Execute);
	}
}
