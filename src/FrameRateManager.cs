using UnityEngine;

public static class FrameRateManager
{
	/// <summary>
	/// Runs at 60 frames a second, as the other scene roots set directly.
	/// </summary>
	public static void SetDeviceFrameRate()
	{
		Application.targetFrameRate = 60;
	}
}
