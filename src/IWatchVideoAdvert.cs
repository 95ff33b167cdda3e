/// <summary>
/// Has an availability check and a play call; Main binds WatchVideoAndroid on both stores.
/// </summary>
public interface IWatchVideoAdvert
{
	bool IsVideoAvailable();

	void PlayVideo();
}
