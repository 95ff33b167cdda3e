/*
 * Closes the new-in-update screen: while the component is enabled, a click on closeButton calls
 * the injected presentation's Close, and other hits are ignored.
 */
using IoC;
using UnityEngine;

namespace View.NewInUpdateScreen
{	
	public class NewInUpdateScreenView: MonoBehaviour
	{
		[Inject]
		public NewInUpdateScreenPresentation presentation { private get; set; }
		
		public GameObject closeButton;
		
		private UILabel coinValueLabel;
		
		public void Start()
		{
			MonoInjection.Inject(this);
		}
		
		public void OnEnable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}
			
		/// <summary>
		/// The hit is read from UICamera's current touch, not from the handler's argument.
		/// </summary>
		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null)
			{
				GameObject hit = UICamera.currentTouch.current;	
				if (hit == closeButton)
				{
					presentation.Close();
				}
			}
		}
		
		public void OnDisable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
