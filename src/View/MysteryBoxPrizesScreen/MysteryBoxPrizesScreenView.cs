/*
 * Back-button view for the mystery box prizes screen: a click on backButton calls the injected
 * presentation's BackButton.
 */
using IoC;
using UnityEngine;

namespace View.MysteryBoxPrizesScreen
{	
	public class MysteryBoxPrizesScreenView: AbstractView
	{
		[Inject]
		public MysteryBoxPrizesScreenPresentation presentation { private get; set; }
		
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
