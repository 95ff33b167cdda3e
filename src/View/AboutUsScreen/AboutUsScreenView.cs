/*
 * About screen view. On every enable it writes the build version into the version label, and it
 * routes clicks on its four buttons to the injected presentation.
 */
using System;
using UnityEngine;

namespace View.AboutUsScreen
{
    public class AboutUsScreenView : AbstractView
    {
        public GameObject visitWebsiteButton;
        public GameObject rateAppButton;
        public GameObject backButton;
        
        public GameObject feedbackButton;
        public GameObject versionNumberText;
        private UILabel versionNumberLabel;

        [IoC.Inject]
        public AboutUsScreenPresentation presentation
        { private get; set; }

        private void SetUpLabels()
        {
            // The localized mask takes the display version as {0}; a mask without {0} is shown as
            // it is.
            string mask = Localization.instance.Get("versionNumber");
            versionNumberLabel = versionNumberText.GetComponent<UILabel>();
            versionNumberLabel.text = String.Format(mask, BuildVersion.VERSION_NUMBER_DISPLAY);
        }

        public override void OnEnable()
        {
            // The base call subscribes the click handler. The label refresh needs no presentation,
            // so it works before Start has run the injection.
            base.OnEnable();
            SetUpLabels();
        }

        /// <summary>
        /// These are separate ifs, not else-if: every button field is compared, and the matching
        /// button's presentation call runs.
        /// </summary>
        protected override void OnClick(GameObject hit)
        {
            if (hit == this.visitWebsiteButton)
            {
                this.presentation.VistWebsite();
            }
            
            if (hit == this.rateAppButton)
            {
                this.presentation.RateApp();
            }
            
            if (hit == this.feedbackButton)
            {
                this.presentation.Feedback();
            }
            
            if (hit == this.backButton)
            {
                this.presentation.Back();
            }
        }
    }
}
