/*
 * Injects the purchase-confirm presentation on start and gives it the scene's confirm holder
 * object to work with.
 */
using UnityEngine;
using IoC;

namespace View.MenuScreen
{
    public class PurchaseConfirmScreenView : MonoBehaviour
    {
        [Inject]
        public PurchaseConfirmScreenPresentation presentation { private get; set; }

        public GameObject purchaseConfirmHolder;

        public void Start()
        {
            MonoInjection.Inject(this);
            presentation.purchaseConfirmHolder = purchaseConfirmHolder;
        }
    }
}
