using IoC;
using UnityEngine;

namespace View.PromotionalPopUp
{
	/// <summary>
	/// The pop-up offering one cutlass: its cost, or that the player owns it; buy or close.
	/// </summary>
	public class PlayerCutlassPromotionalPopUpView : AbstractView
	{
		[Inject]
		public PlayerCutlassPromotionalPopUpPresentation presentation { private get; set; }

		public GameObject closeButton;
		public GameObject buyButton;
		public GameObject costText;
		public GameObject owned;
		public PlayerCutlassType type;

		public override void Start()
		{
			base.Start();
			costText.GetComponent<UILabel>().text = presentation.GetAmount(type);
			owned.SetActive(presentation.DoesOwnPlayerCutlass(type));
			buyButton.SetActive(!owned.activeSelf);
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == closeButton)
			{
				presentation.Close();
			}
			if (hit == buyButton)
			{
				presentation.BuyPlayerCutlass(type);
			}
		}
	}
}
