using UnityEngine;

/// <summary>
/// Flashes an orange or green splat overlay unless the area-skip power-up is active. The overlay
/// fades in over 0.1 seconds, fades out over five seconds and is then deactivated.
/// </summary>
public class SplatScreenPresentation : IoC.IInitialize
{
	private const int TIME = 5;
	
	[IoC.Inject]
	public ScreenModel model{ private get; set;}
	
	[IoC.Inject]
	public PowerUpModel powerUpModel{ private get; set;}

	/// <summary>
	/// orange and green are public so the view can pick the colour; exactly one is true after
	/// either message.
	/// </summary>
	public bool orange{ get; private set;}
	
	public bool green{ get; private set;}
	
	#region IInitialize implementation

	public void OnInject()
	{
		Messenger.AddListener("SPLAT_SCREEN_ORANGE", this.DisplaySplatScreenOrange);
		Messenger.AddListener("SPLAT_SCREEN_GREEN", this.DisplaySplatScreenGreen);
	}
	#endregion

	private void DisplaySplatScreenOrange()
	{
		orange = true;
		green = false;
		DisplaySplatScreen();
	}
	
	private void DisplaySplatScreenGreen()
	{
		green = true;
		orange = false;
		DisplaySplatScreen();
	}
	
	private void DisplaySplatScreen()
	{
		// The colour flags are already set even when area skip suppresses the overlay.
		if (powerUpModel.areaSkip == PowerUpInUse.NotInUse)
		{
			model.splatScreen.SetActive(true);
			// The fade-out starts only when the fade-in finishes, and RemoveSplat runs when the
			// fade-out finishes.
			TweenAlpha.Begin(model.splatScreen, 0.1f, 1).onFinished = delegate(UITweener tween) 
			{
				TweenAlpha.Begin(model.splatScreen, TIME, 0).onFinished = this.RemoveSplat;
			};
			
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.BoomSplat);
		}
	}
	
	private void RemoveSplat(UITweener tween)
	{
		model.splatScreen.SetActive(false);
	}
}
