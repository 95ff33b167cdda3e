/*
 * Loads the player's saved data; SharedPlayerPrefs implements it for PlayerPrefs storage.
 */
namespace Services.PermanentData
{
	public interface IPlayerPrefs
	{
		void Load();
	}
}
