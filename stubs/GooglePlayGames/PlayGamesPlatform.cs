// Stand-in for the Google Play Games plugin: Activate does nothing, as UnityEngine.Social (stubs/Social) already answers
// for the sign-in platform, where nobody is signed in.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static void Activate()
		{
		}
	}
}
