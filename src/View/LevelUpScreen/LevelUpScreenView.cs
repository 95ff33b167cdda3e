/*
 * Shows the level-up reward screen. Start injects the presentation, caches the labels, gives the
 * presentation the holder object and registers PropertiesUpdated for its change notification. Each
 * notification rewrites the title and multiplier from the mission set position and shows either
 * the coin reward or the ruby reward.
 */
using UnityEngine;

namespace View.LevelUpScreen
{
    public class LevelUpScreenView : MonoBehaviour
    {
        [IoC.Inject]
        public LevelUpScreenPresentation presentation { private get; set;}

        public GameObject levelUpHolder;
        public GameObject title;
        public GameObject multiplierText;
        public GameObject coins;
        public GameObject coinsText;
        public GameObject ruby;
        public GameObject rubyText;

        private UILabel titleLabel;
        private UILabel multiplierLabel;
        private UILabel rubyLabel;
        private UILabel coinsLabel;

        public void Start ()
        {
            MonoInjection.Inject(this);

            SetUpLabels();

            // Gives the presentation the holder object for this screen.
            presentation.viewGameObject = levelUpHolder;
            presentation.RegisterPropertyUpdate(
                presentation.levelUpPropertyChanged, PropertiesUpdated
                );
        }

        void SetUpLabels()
        {
            titleLabel = title.GetComponent<UILabel>();
            multiplierLabel = multiplierText.GetComponent<UILabel>();
            rubyLabel = rubyText.GetComponent<UILabel>();
            coinsLabel = coinsText.GetComponent<UILabel>();
        }

        void PropertiesUpdated()
        {
            string titleString = Localization.instance.Get("levelUpScreenViewCoinsLevel");
            // The localized string is a format pattern whose placeholder takes the one-based
            // level, so a missionSetPosition of 0 shows level 1.
            titleLabel.text = string.Format(titleString, (presentation.missionSetPosition + 1).ToString());

            // The multiplier runs one ahead of the level: missionSetPosition 0 gives "x2" and 1
            // gives "x3".
            string multiplierString = "x" + (presentation.missionSetPosition + 2).ToString();
            multiplierLabel.text = multiplierString;

            // Both reward icons are hidden first, so a reward other than Coins250 or Ruby1 leaves
            // neither one showing.
            coins.SetActive(false);
            ruby.SetActive(false);

            if(presentation.reward == MissionReward.Coins250)
            {
                coins.SetActive(true);
                coinsLabel.text = presentation.rewardValue.ToString();
            }
            else if(presentation.reward == MissionReward.Ruby1)
            {
                ruby.SetActive(true);
                rubyLabel.text = presentation.rewardValue.ToString();
            }
        }
    }
}
