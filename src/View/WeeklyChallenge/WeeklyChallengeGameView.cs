using IoC;
using UnityEngine;

namespace View.WeeklyChallenge
{
	/// <summary>
	/// The run's weekly challenge counter (tokens caught of the week's), hidden once the week is complete, and the
	/// pop-up that says so with the weeks completed.
	/// </summary>
	public class WeeklyChallengeGameView : MonoBehaviour
	{
		[Inject]
		public WeeklyChallengeGamePresentation presentation { private get; set; }

		public GameObject weeklyChallengeHolder;
		public GameObject amountText;
		public GameObject weeklyChallengePopUpHolder;
		public GameObject weeksCompletedText;

		public void Start()
		{
			MonoInjection.Inject(this);
			presentation.weeklyChallengePopUpHolder = weeklyChallengePopUpHolder;
			Amount();
			Completed();
			presentation.RegisterPropertyUpdate(presentation.collectedPropertyChange, Amount);
			presentation.RegisterPropertyUpdate(presentation.completedPropertyChange, Completed);
		}

		private void Amount()
		{
			amountText.GetComponent<UILabel>().text = presentation.collected + "/" + presentation.maxTokens;
		}

		private void Completed()
		{
			weeksCompletedText.GetComponent<UILabel>().text = presentation.weeksCompleted.ToString();
			weeklyChallengeHolder.SetActive(presentation.Display());
		}
	}
}
