using System.Collections;
using IoC;
using UnityEngine;

namespace View.WeeklyChallenge
{
	/// <summary>
	/// The weekly challenge screen: time left, tokens caught of the week's, reward and weeks completed; back goes to
	/// the menu.
	/// </summary>
	public class WeeklyChallengeScreenView : AbstractView
	{
		[Inject]
		public WeeklyChallengeScreenPresentation presentation { private get; set; }

		public GameObject backButton;
		public GameObject timeRemainingText;
		public GameObject nextChallengeText;
		public GameObject remainingTokensText;
		public GameObject rewardAmountText;
		public GameObject weeksCompletedText;
		public GameObject tokenNameText;
		public GameObject completeHolder;
		/// <summary>Scaled along x from none to its full width as the tokens are caught.</summary>
		public GameObject tokensBar;

		private float tokensBarWidth;

		public override void Start()
		{
			base.Start();
			tokensBarWidth = tokensBar.transform.localScale.x;
			SetUp();
		}

		public override void OnEnable()
		{
			StartCoroutine(TimeLeft());
			// On first enable presentation is not injected yet; Start fills the screen then.
			if (presentation != null)
			{
				SetUp();
			}
			base.OnEnable();
		}

		private void SetUp()
		{
			SetUpTime();
			remainingTokensText.GetComponent<UILabel>().text = presentation.GetRemainingTokens();
			rewardAmountText.GetComponent<UILabel>().text = presentation.GetRewardAmount().ToString();
			weeksCompletedText.GetComponent<UILabel>().text = presentation.GetWeeksCompleted().ToString();
			tokenNameText.GetComponent<UILabel>().text = presentation.GetTokenName();
			completeHolder.SetActive(presentation.GetComplete());
			Vector3 scale = tokensBar.transform.localScale;
			scale.x = tokensBarWidth * presentation.GetCollectedTokens() / presentation.GetMaxTokens();
			tokensBar.transform.localScale = scale;
		}

		private void SetUpTime()
		{
			timeRemainingText.GetComponent<UILabel>().text = presentation.GetReadableTimeRemaining();
			nextChallengeText.GetComponent<UILabel>().text = presentation.GetNextChallenge();
		}

		/// <summary>
		/// Every second while the screen is shown, the time left and the next challenge follow the backend's answer
		/// and its count down.
		/// </summary>
		IEnumerator TimeLeft()
		{
			if (presentation != null)
			{
				SetUpTime();
			}
			yield return new WaitForSeconds(1f);
			StartCoroutine(TimeLeft());
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
