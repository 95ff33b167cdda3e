using IoC;
using UnityEngine;

namespace View.PromotionalPopUp
{
	/// <summary>
	/// The pop-up offering one pirate: its cost, or that the player owns it; buy or close.
	/// </summary>
	public class PlayerCharacterPromotionalPopUpView : AbstractView
	{
		[Inject]
		public PlayerCharacterPromotionalPopUpPresentation presentation { private get; set; }

		public GameObject closeButton;
		public GameObject buyButton;
		public GameObject costText;
		public GameObject owned;
		public PlayerCharacterType type;

		public override void Start()
		{
			base.Start();
			costText.GetComponent<UILabel>().text = presentation.GetAmount(type);
			owned.SetActive(presentation.DoesOwnPlayerCharacter(type));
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
				presentation.BuyPlayerCharacter(type);
			}
		}
	}
}
