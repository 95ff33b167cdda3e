/*
 * Marks the store connection as failed and retries loading the items for sale. A coroutine waits
 * one second of real time, which is not affected by time scale, and then broadcasts
 * EXTERNAL_GET_ITEMS_FOR_SALE.
 */
#region using

using System.Collections.Generic;
using UnityEngine;

using IoC;
using System.Collections;

#endregion

public class ExternalStoreItemsFailedCommand : Command.ICommand
{
	[Inject]
    public PaymentModel  paymentModel { private get; set; }
	
    public void Execute()
	{
		paymentModel.connectionFail = true;
		
		Coroutiner.StartCoroutine( AttemptToGetItemsForSale() );
	}
	
	
	private IEnumerator AttemptToGetItemsForSale()
	{
		float start = Time.realtimeSinceStartup;
		int delayAmount = 1;
		
		// Yielding null each frame keeps the wait from blocking while the time check runs.
		while( Time.realtimeSinceStartup < start + delayAmount )
		{
			yield return null;
		}
		
		Messenger.Broadcast( NotificationIds.EXTERNAL_GET_ITEMS_FOR_SALE );
	}
}
