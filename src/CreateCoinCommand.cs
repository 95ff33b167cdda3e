/*
 * Spawns a coin from the pool into the current area. It picks the large or small pool by type,
 * places the coin Y_POS above the requested local position, configures its CoinTouchObject and
 * registers it with the coin model. While the coin magnet is in use, the coin is touched at once,
 * which starts its fly-in.
 */
using UnityEngine;
using IoC;
using Command;

public class CreateCoinCommand : ICommand
{
    private const float Y_POS = 0.5f;

    public CreateCoinCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public PowerUpModel powerUpModel { private get; set;}

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    public CoinToCreate coinToCreate { private get; set;}

    public void Execute ()
    {
        Vector3 position = new Vector3 (coinToCreate.pos.x, coinToCreate.pos.y + Y_POS, coinToCreate.pos.z);
        // The pool name is also stored on the coin so it returns to the same pool when destroyed.
        // Any type other than Large uses SmallCoin.
        string coinType = coinToCreate.coinType == CoinType.Large ? "LargeCoin" : "SmallCoin";
        GameObject coinObj = ObjectPoolModel.instance.GetObjectForType (coinType, false);
        coinObj.transform.parent = generateAreaModel.currentArea.transform;
        coinObj.transform.localPosition = position;
        CoinTouchObject touch = coinObj.GetComponent<CoinTouchObject> ();
        touch.coinType = coinToCreate.coinType;
        touch.coinValue = coinToCreate.coinValue;
        touch.objectPoolName = coinType;
        // Init runs after the setters and after parenting. It caches the transform and resets
        // state from earlier use.
        touch.Init ();
        GameObject currentArea = generateAreaModel.currentArea.gameObject;
        model.AddCoinObject (coinObj, currentArea);

        Messenger.Broadcast<GameObject> ("COIN_ADDED", coinObj);
        if (powerUpModel.coinMagnet == PowerUpInUse.InUse) {
            Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.CoinHookPowerUp);
            touch.Touched ();
        }
    }
}
