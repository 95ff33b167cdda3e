using IoC;
using UnityEngine;

namespace View.NotEnoughRubiesScreen
{
	/// <summary>
	/// Offers the smallest ruby pack that covers what a payment lacks: buy it from the store, or back to end the run.
	/// </summary>
	public class NotEnoughRubiesScreenView : AbstractView
	{
		[Inject]
		public NotEnoughRubiesScreenPresentation presentation { private get; set; }

		public GameObject backButton;
		public GameObject buyButton;
		/// <summary>Holds a panel per ruby pack, each named after its ExternalStoreItemID.</summary>
		public GameObject packs;

		public override void Start()
		{
			base.Start();
			ShowPack();
		}

		public override void OnEnable()
		{
			// The presentation picks the pack before it shows the screen; on first enable it is not injected yet and
			// Start shows the pack.
			if (presentation != null)
			{
				ShowPack();
			}
			base.OnEnable();
		}

		private void ShowPack()
		{
			foreach (Transform pack in packs.transform)
			{
				pack.gameObject.SetActive(pack.name == presentation.premiumCurrencyNeeded.ToString());
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == backButton)
			{
				presentation.BackButton();
			}
			if (hit == buyButton)
			{
				Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", presentation.premiumCurrencyNeeded);
			}
		}
	}
}
