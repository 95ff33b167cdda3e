/*
 * Hands the holder object to the injected presentation and keeps a label showing the
 * presentation's count, refreshed whenever countPropertyChanged fires after Start's injection and
 * registration.
 */
using UnityEngine;
using IoC;

namespace View.MenuScreen
{
	public class FreeRubyConfirmScreenView : MonoBehaviour {

		[Inject]
		public FreeRubyConfirmScreenPresentation presentation {private get;set;}
		
		public GameObject holder;
		public GameObject count;
		private UILabel countLabel;

		public void Start() {
			MonoInjection.Inject( this );
			countLabel = count.GetComponent<UILabel>();

			presentation.holder = holder;
			
			presentation.RegisterPropertyUpdate(presentation.countPropertyChanged, UpdateCount);
		}

		private void UpdateCount() {
			countLabel.text = presentation.countValue.ToString();
		}

	}

}
