/// <summary>
/// Decides whether to prompt for an app rating, with at least 48 whole hours between prompts. The
/// last prompt time is kept in permanent storage as Unix-epoch seconds.
/// </summary>
public class RateAppModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set;}
	
	public RateAppModel ()
	{
	}
	
	public bool rateApp
	{
		get
		{
			return permanentDataService.rateApp;
		}
		set
		{
			permanentDataService.rateApp = value;
		}
	}
	
	public int lastDisplayRateApp
	{
		get
		{
			return permanentDataService.lastDisplayRateApp;
		}
		private set
		{
			permanentDataService.lastDisplayRateApp = value;
		}
	}

	public bool DisplayRateApp()
	{
		// Returning true stamps the time, so the next true needs another 48 hours.
		bool displayRateApp = this.HoursSinceLastLoggedIn() >= 48;
		if(displayRateApp)
		{
			lastDisplayRateApp = CurrentTime();
		}
		
		return displayRateApp;
	}
	
	private int HoursSinceLastLoggedIn()
	{
		int currentTimestamp = CurrentTime();
		int elapsed = currentTimestamp - lastDisplayRateApp;
		
		// Integer division truncates; 172799 seconds gives 2879 minutes and 47 hours, so the
		// prompt stays hidden until 172800 seconds.
		int minutes = elapsed / 60; 
		int hours = minutes / 60;
		
		return hours;
	}
	
	private int CurrentTime()
	{
		return (int)System.DateTime.Now.Subtract( new System.DateTime( 1970, 1, 1 ) ).TotalSeconds;
	}
}
