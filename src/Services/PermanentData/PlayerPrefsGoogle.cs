/*
 * The Google build's player prefs, using SharedPlayerPrefs' load and save unchanged.
 */
namespace Services.PermanentData
{
	public class PlayerPrefsGoogle : SharedPlayerPrefs
	{
	}
}
