/*
 * Sets up UI scaling. It stores the UIRoot in AtlasModel, classes the screen as iPad or iPhone by
 * aspect ratio, makes the root's manual height larger on iPhone, then selects the retina atlas.
 */
using UnityEngine;
using IoC;

public class UiSettingsMediator : MonoBehaviour 
{	
	[Inject] public AtlasModel atlasModel { private get; set; }	
	[Inject] public IAnalytics analytics { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		UIRoot root = gameObject.GetComponent<UIRoot>();
		atlasModel.root = root;
		
		double ratio = (double)Screen.width / (double)Screen.height;	
		double rounded = System.Math.Round(ratio, 1, System.MidpointRounding.AwayFromZero);
		FormFactor formFactor = FormFactor.iPhone;

		// Example: 1024x768 gives 1.33, which rounds to 1.3, so iPad. 1136x640 gives 1.775, which
		// rounds to 1.8, so iPhone, and a manualHeight of 700 becomes 800.
		if(rounded <= 1.3)
		{
			formFactor = FormFactor.iPad;
		}
		
		if(formFactor == FormFactor.iPhone)
		{
			int newHeight = Mathf.RoundToInt(root.manualHeight * 16 / 14);
			root.manualHeight = newHeight;
		}
		
		atlasModel.SetRetinaAtlas();
	}
}
