/*
 * Shows a prompt with a free currency amount from the injected presentation and passes clicks on
 * its OK and later buttons to Confirm and Later. The global click handler is attached only while
 * the object is enabled.
 */
using UnityEngine;
using IoC;

namespace View.PlayWithYourFriendsScreen
{
	public class PlayWithYourFriendsScreenView : MonoBehaviour
	{
		public GameObject okButton;
		public GameObject laterButton;
		public GameObject coinValueLabelText;
		private UILabel coinValueLabel;

		[Inject]
		public PlayWithYourFriendsScreenPresentation presentation{private get; set;}

		public void Start()
		{
			MonoInjection.Inject(this);
			SetUpLabels();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;

		}

		private void SetUpLabels()
		{
			coinValueLabel = coinValueLabelText.GetComponent<UILabel>();
			// Set once in Start; the amount is not refreshed while the screen stays open.
			coinValueLabel.text = presentation.GetFreeCurrencyValue().ToString();
		}

		private void OnClickDelegate(GameObject obj)
		{
			if(UICamera.currentTouch.current != null) {
				GameObject hit = UICamera.currentTouch.current;

				if(hit == okButton) {
					presentation.Confirm();
				}

				if(hit == laterButton) {
					presentation.Later();
				}
			}
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
