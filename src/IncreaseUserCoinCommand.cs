/*
 * Adds the coin's value to the user's total. The coin-area counter grows by exactly one per coin,
 * whatever the value.
 */
using UnityEngine;
using Command;
using IoC;

public class IncreaseUserCoinCommand : ICommand
{
    public IncreaseUserCoinCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public PowerUpUpgradeModel powerUpModel { private get; set;}

    public int coinValue { private get; set;}

    public void Execute ()
    {
        model.coinsCollectedInCoinArea += 1;;
        model.IncreaseUserCoinAmount (coinValue);
    }
}
