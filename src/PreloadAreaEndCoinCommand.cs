/*
 * Prepares the large coin worth 10 at local (0, 0, 3) that CreateAreaEndCoinCommand broadcasts.
 * CreateCoinCommand then lifts it by 0.5, to y 0.5.
 */
using UnityEngine;
using Command;
using IoC;

public class PreloadAreaEndCoinCommand : ICommand
{
    public PreloadAreaEndCoinCommand ()
    {
    }

    [ Inject ]
    public CoinsModel coinsModel { private get; set;}

    public void Execute ()
    {
        CoinToCreate coinToCreate = new CoinToCreate ();
        coinToCreate.pos = new Vector3 (0, 0, 3);
        coinToCreate.coinType = CoinType.Large;
        coinToCreate.coinValue = 10;
        coinsModel.endAreaCoinToCreate = coinToCreate;
    }
}
