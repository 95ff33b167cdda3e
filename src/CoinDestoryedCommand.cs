/*
 * Returns a coin that has finished its fly-in to the object pool and removes it from the coin list
 * of the area that holds it. The current area is checked first, then the previous one. The caller
 * sets touchedObj and the pool name before Execute.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinDestoryedCommand : ICommand
{
    public CoinDestoryedCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    public GameObject touchedObj { private get; set;}

    public string name { private get; set;}

    public void Execute ()
    {
        GameObject currentArea = generateAreaModel.currentArea.gameObject;
        if (model.IsCoin (touchedObj, currentArea)) {
            RemoveCoin (currentArea);
            return;
        }

        Transform previousAreaTransform = generateAreaModel.previousArea;
        // The previous area may be null, so it is tested before use. A coin found in neither area
        // is left as it is.
        if (previousAreaTransform != null && model.IsCoin (touchedObj, previousAreaTransform.gameObject)) {
            RemoveCoin (previousAreaTransform.gameObject);
        }
    }

    private void RemoveCoin (GameObject area)
    {
        ObjectPoolModel.instance.PoolObject (touchedObj, name);
        model.RemoveCoinObject (touchedObj, area);
    }
}
