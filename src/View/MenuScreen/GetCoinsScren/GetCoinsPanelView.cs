using IoC;
using UnityEngine;

namespace View.MenuScreen.GetCoinsScren
{
    /// <summary>
    /// One currency pack on the get-coins screen: its store price, and a tap buys it from the store.
    /// </summary>
    public class GetCoinsPanelView : AbstractView
    {
        [Inject]
        public PaymentModel paymentModel { private get; set; }

        public GameObject buyButton;
        public GameObject priceText;
        public ExternalStoreItemID externalStoreItemID;

        public override void Start()
        {
            base.Start();
            // The store's items may arrive after the screen is made.
            Messenger.AddListener("EXTERNAL_STORE_ITEMS_ADDED", SetUpPrice);
            SetUpPrice();
        }

        private void SetUpPrice()
        {
            ExternalStoreItem item = paymentModel.GetExternalStoreItem(externalStoreItemID);
            priceText.GetComponent<UILabel>().text = item != null ? item.formattedPrice : Localization.instance.Get("getCoinsNotApplicable");
        }

        protected override void OnClick(GameObject hit)
        {
            if (hit == buyButton)
            {
                Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", externalStoreItemID);
            }
        }
    }
}
