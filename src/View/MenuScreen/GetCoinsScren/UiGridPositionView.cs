/*
 * Places this object at the x offset stored in ScreenModel, resets its parent to the origin and
 * resets the parent panel's clip window, on start and again on each GET_COINS_SCREEN broadcast.
 */
using IoC;
using UnityEngine;
using System.Collections;

namespace View.MenuScreen.GetCoinsScren
{
    public class UiGridPositionView : MonoBehaviour
    {
        [Inject]
        public ScreenModel model { private get; set; }

        public void Start()
        {
            MonoInjection.Inject(this);
            Messenger.AddListener("GET_COINS_SCREEN", PositionGrid);
            PositionGrid();
        }

        void PositionGrid()
        {
            Coroutiner.StartCoroutine(Position());
        }

        IEnumerator Position()
        {
            yield return new WaitForEndOfFrame();
            transform.localPosition = new Vector3(model.getCoinsScreenXpos, 0, 0);
            transform.parent.localPosition = Vector3.zero;
            UIPanel panel = transform.parent.GetComponent<UIPanel>();
            // Only the clip origin and height change; the panel's current clip width (z) is kept.
            panel.clipRange = new Vector4(0, 0, panel.clipRange.z, 900);
            panel.Refresh();
        }
    }
}
