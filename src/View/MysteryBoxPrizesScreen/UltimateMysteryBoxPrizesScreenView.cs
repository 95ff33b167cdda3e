/*
 * Back-button view for the ultimate mystery box prizes screen: a click on backButton calls the
 * injected presentation's BackButton.
 */
using IoC;
using UnityEngine;

namespace View.MysteryBoxPrizesScreen
{	
	public class UltimateMysteryBoxPrizesScreenView: AbstractView
	{
		[Inject]
		public UltimateMysteryBoxPrizesScreenPresentation presentation { private get; set; }
		
		public GameObject backButton;
		
		protected override void OnClick (GameObject hit)
		{
			if (hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
