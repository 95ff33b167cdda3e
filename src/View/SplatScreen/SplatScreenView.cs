using UnityEngine;

namespace View.SplatScreen
{
	/// <summary>
	/// Shows the splat of the colour last thrown at the screen while the splat screen is up.
	/// </summary>
	public class SplatScreenView : MonoBehaviour
	{
		[IoC.Inject]
		public SplatScreenPresentation presentation { private get; set; }

		public GameObject orangeSplat;
		public GameObject greenSplat;

		public void Start()
		{
			MonoInjection.Inject(this);
		}

		// Read each frame: a splat of the other colour can come while the screen is still up.
		public void Update()
		{
			orangeSplat.SetActive(presentation.orange);
			greenSplat.SetActive(presentation.green);
		}
	}
}
