/*
 * Applies the current-area cleanup to the previous area. It pools that area's coins with a null
 * name, zeroes the coin-area counter and clears its list.
 */
using UnityEngine;
using Command;
using IoC;

public class RemoveCoinsInPreviousAreaCommand : ICommand
{
    public RemoveCoinsInPreviousAreaCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    public void Execute ()
    {
        // Unlike the touch commands, previousArea is used without a null check, so it must be set
        // before this runs.
        GameObject previousArea = generateAreaModel.previousArea.gameObject;
        for (int i = 0; i < model.CoinObjectCount (previousArea); i++) {
            GameObject coin = model.GetCoinAtPosition (i, previousArea);
            ObjectPoolModel.instance.PoolObject (coin, null);
        }
        model.coinsCollectedInCoinArea = 0;
        model.ClearCoinObjects (previousArea);
    }
}
