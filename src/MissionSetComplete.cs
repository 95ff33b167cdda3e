/// <summary>
/// Records a finished mission set: its position, reward kind and reward amount.
/// </summary>
public class MissionSetComplete
{
	public int missionSetPosition;
	public MissionReward reward;
	public int rewardValue;
}
