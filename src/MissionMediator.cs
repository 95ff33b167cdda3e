using UnityEngine;

/// <summary>
/// Passes the designer-set mission list on by message, then removes this component.
/// </summary>
public class MissionMediator : MonoBehaviour 
{
	public MissionSetList missionMediatorData;
	
	public void Start()
	{
		Messenger.Broadcast<MissionSetList>("ADD_MISSION_DATA", missionMediatorData);
		
		GameObject.Destroy(this);
	}
}
