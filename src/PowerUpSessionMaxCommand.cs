using UnityEngine;
using IoC;
using Command;

/// <summary>
/// Raises the roll ceiling as the session runs on, which opens up the rarest power-ups.
/// </summary>
public class PowerUpSessionMaxCommand : ICommand
{
	/// <summary>
	/// Set when the command object is created, so the elapsed time counts from then.
	/// </summary>
	private float startTime = Time.time;
	
    [Inject]
    public PowerUpModel powerUpModel { private get; set; }
	
	public void Execute()
	{
		PowerUpSessionMaxValue();
	}
	
	// Powerups generate a little bit higher if the player
	// plays for a little longer.
	private void PowerUpSessionMaxValue()
	{
		// Each later check overrides the one before it. For example, 60s gives 98.5 and 300s gives
		// 100.
		float time = Time.time - startTime;
		if(time >= 25.0f)
		{
			powerUpModel.powerUpSessionMax = 97.5f;
		}
		if(time >= 50.0f)
		{
			powerUpModel.powerUpSessionMax = 98.5f;
		}
		if(time >= 100.0f)
		{
			powerUpModel.powerUpSessionMax = 99.5f;
		}
		if(time >= 250.0f)
		{
			powerUpModel.powerUpSessionMax = 100.0f;
		}
	}
}
