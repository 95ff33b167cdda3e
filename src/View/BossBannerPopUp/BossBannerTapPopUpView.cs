/*
 * Tap boss banner. After injection it hides the banner and passes the banner object to the
 * presentation. It shows the presentation's title and refreshes it on each title property change.
 */
using UnityEngine;

namespace View.BossBannerPopUp
{
    public class BossBannerTapPopUpView : MonoBehaviour
    {
        public GameObject banner;
        public GameObject title;
        private UILabel titleLabel;

        [IoC.Inject]
        public BossBannerTapPopUpPresentation presentation
        { private get; set; }

        public void Start()
        {
            MonoInjection.Inject(this);
            banner.SetActive(false);
            presentation.banner = banner;
            // The label must be fetched before registering, since the callback writes to it.
            SetUpLabels();
            presentation.RegisterPropertyUpdate(presentation.titleTextPropertyChanged, SetTitleText);
        }

        private void SetUpLabels()
        {
            titleLabel = title.GetComponent<UILabel>();
            SetTitleText();
        }

        private void SetTitleText()
        {
            titleLabel.text = presentation.title;
        }
    }
}
