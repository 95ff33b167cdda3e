/*
 * Forwards a touch to the coin's CoinTouchObject, but only if the object is registered as a coin
 * in the current area or, failing that, in the non-null previous area.
 */
using UnityEngine;
using IoC;
using Command;

public class CoinTouchedCommand : ICommand
{
    public CoinTouchedCommand ()
    {
    }

    [ Inject ]
    public CoinsModel model { private get; set;}

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    public GameObject touchedObj { private get; set;}

    public void Execute ()
    {
        GameObject currentArea = generateAreaModel.currentArea.gameObject;
        if (model.IsCoin (touchedObj, currentArea)) {
            CoinTouched ();
            return;
        }

        Transform previousAreaTransform = generateAreaModel.previousArea;
        if (previousAreaTransform != null && model.IsCoin (touchedObj, previousAreaTransform.gameObject)) {
            CoinTouched ();
        }
    }

    private void CoinTouched ()
    {
        // The coin is expected to carry a CoinTouchObject; Touched itself ignores repeat touches.
        CoinTouchObject touch = touchedObj.GetComponent<CoinTouchObject> ();
        touch.Touched ();
    }
}
