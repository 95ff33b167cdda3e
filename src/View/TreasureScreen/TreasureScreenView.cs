using IoC;
using UnityEngine;

namespace View.TreasureScreen
{
	/// <summary>
	/// The treasure screen; its panels show the treasures, back goes to the menu.
	/// </summary>
	public class TreasureScreenView : AbstractView
	{
		[Inject]
		public TreasureScreenPresentation presentation { private get; set; }

		public GameObject backButton;

		protected override void OnClick(GameObject hit)
		{
			if (hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
