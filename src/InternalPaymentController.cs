/*
 * Forwards three payment events, each carrying an InternalPaymentDetails, to commands built once
 * in OnInject from the injected factory. Each handler sets the details on its command and calls
 * Execute, so every occurrence of an event reuses the same command instance.
 */
using IoC;
using Command;
using UnityEngine;

/*
Builds all the command classes required for the internal payment process.
 */

public class InternalPaymentController: IInitialize 
{
	//commands
	private InternalPaymentCommand internalPaymentCommand;
	private PowerUpUpgradePurchasedCommand powerUpUpgradePurchasedCommand;
	private PowerUpSingleUsePurchasedCommand powerUpSingleUsePurchasedCommand;	
	
	[Inject]
	public ICommandFactory commandFactory{private get;set;}

	//dependency injection
	public void OnInject()
	{
		internalPaymentCommand = commandFactory.Build<InternalPaymentCommand>();
		Messenger.AddListener<InternalPaymentDetails>("MAKE_PAYMENT",MakePayment);

		powerUpUpgradePurchasedCommand = commandFactory.Build<PowerUpUpgradePurchasedCommand>();
		Messenger.AddListener<InternalPaymentDetails>("POWER_UP_UPGRADE_PURCHASED",UpgradePowerUp);
		
		powerUpSingleUsePurchasedCommand = commandFactory.Build<PowerUpSingleUsePurchasedCommand>();
		Messenger.AddListener<InternalPaymentDetails>("POWER_UP_SINGLE_USE_PURCHASED",SingleUsePowerUp);
	}

	//----------
	private void MakePayment(InternalPaymentDetails paymentDetails)
	{
		internalPaymentCommand.paymentDetails = paymentDetails;
		internalPaymentCommand.Execute();
	}
	
	/// <summary>
	/// The details reference stays on the command after Execute until the next
	/// POWER_UP_UPGRADE_PURCHASED event replaces it.
	/// </summary>
	private void UpgradePowerUp(InternalPaymentDetails paymentDetails)
	{
		powerUpUpgradePurchasedCommand.paymentDetails = paymentDetails;
		powerUpUpgradePurchasedCommand.Execute();
	}
	
	private void SingleUsePowerUp(InternalPaymentDetails paymentDetails)
	{
		powerUpSingleUsePurchasedCommand.paymentDetails = paymentDetails;
		powerUpSingleUsePurchasedCommand.Execute();
	}
}
