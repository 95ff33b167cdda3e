/*
 * Writes the presentation's descriptionString into the prompt's label once, when the view starts.
 * A click on rate, later or never goes to the presentation's matching method, and any other hit
 * does nothing.
 */
using IoC;
using UnityEngine;

namespace View.RateAppScreen
{
	/// <summary>
	/// The rate-app prompt: the platform's message, and rate now, later or never.
	/// </summary>
	public class RateAppScreenView : AbstractView
	{
		[Inject]
		public RateAppScreenPresentation presentation { private get; set; }

		public GameObject descriptionText;
		public GameObject rateButton;
		public GameObject laterButton;
		public GameObject neverButton;

		public override void Start()
		{
			base.Start();
			descriptionText.GetComponent<UILabel>().text = presentation.descriptionString;
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == rateButton)
			{
				presentation.RateAppButton();
			}
			if (hit == laterButton)
			{
				presentation.LaterButton();
			}
			if (hit == neverButton)
			{
				presentation.NeverButton();
			}
		}
	}
}
