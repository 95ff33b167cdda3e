/*
 * Pools every coin registered for the current area, resets the coin-area collection counter and
 * clears the area's coin list.
 */
using UnityEngine;
using Command;
using IoC;

public class RemoveCoinsInAreaCommand : ICommand
{
    public RemoveCoinsInAreaCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    public void Execute ()
    {
        GameObject currentArea = generateAreaModel.currentArea.gameObject;
        // The area's list is cleared after the loop, not during it, so the count bounds every
        // pass. Each coin is pooled with a null name.
        for (int i = 0; i < model.CoinObjectCount (currentArea); i++) {
            GameObject coin = model.GetCoinAtPosition (i, currentArea);
            ObjectPoolModel.instance.PoolObject (coin, null);
        }
        model.coinsCollectedInCoinArea = 0;
        model.ClearCoinObjects (currentArea);
    }
}
