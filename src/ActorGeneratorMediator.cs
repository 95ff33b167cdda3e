/*
 * Hands one actor's level data to the area store. It sets the data's parent and every actor
 * position from this object, broadcasts STORE_AREA_ACTOR, then destroys the whole GameObject.
 */
using UnityEngine;

public class ActorGeneratorMediator : MonoBehaviour
{
	public ActorLevelData actorLevelData;
	
	public void Start()
	{
		actorLevelData.parent = transform.parent;
		
		for(int i = 0; i < actorLevelData.areaDataChangedByAreaStepper.Count; i++)
		{
			foreach(ActorData actorData in actorLevelData.areaDataChangedByAreaStepper[i].actorDataList)
			{
				actorData.position = transform.localPosition;
			}
		}
		
		Messenger.Broadcast<ActorLevelData>(AreaMessage.STORE_AREA_ACTOR, actorLevelData);
		GameObject.Destroy(gameObject);
	}
}
