/// <summary>
/// Has one daily-challenge notification call; Main binds a Google or an Amazon implementation
/// depending on the store.
/// </summary>
public interface IPushNotification
{
	void SetDailyChallengeNotification();
}
