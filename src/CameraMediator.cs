/*
 * Passes the inspector's line-manager camera into CameraModel, then broadcasts SET_CAMERA_POSITION
 * once the model holds it.
 */
using UnityEngine;
using IoC;

public class CameraMediator : MonoBehaviour 
{
	public Transform lineManagerCamera;
	
	[Inject] public CameraModel model { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		model.lineManagerCamera = lineManagerCamera;
		Messenger.Broadcast(CameraMessage.SET_CAMERA_POSITION);
		
		GameObject.Destroy(this);
	}
}
