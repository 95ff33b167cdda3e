// Stand-in for the Google Play Games plugin: Activate makes it the Social platform, where nobody is signed in (see stubs/Social).
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static void Activate()
		{
		}
	}
}
