/*
 * Queues a small coin worth 1 at the given position on the combo model. The coin is only recorded
 * here for later creation, not spawned.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinToCreateCommand : ICommand
{
    public CoinToCreateCommand ()
    {
    }

    [ Inject ]
    public CoinComboModel coinComboModel { private get; set;}

    public Vector3 position { private get; set;}

    public void Execute ()
    {
        CoinToCreate coinToCreate = new CoinToCreate ();
        coinToCreate.pos = position;
        coinToCreate.coinType = CoinType.Small;
        coinToCreate.coinValue = 1;
        coinComboModel.AddCoinToCreate (coinToCreate);
    }
}
