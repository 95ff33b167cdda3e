using UnityEngine;

using Command;
using IoC;



public class CameraMoveCommand : AbstractCameraCommand, ICommand {

	
	private const int MOVE_CAMERA = 11;
	private const float Z_ZOOM = 2.7f;
	private float zoomedYpos;
	

	
	public CameraMoveCommand() {
		
	}

	[Inject]
	public CameraModel model{private get;set;}
	
	public void Execute() {
		
       
		ZoomCamera();
		
	}
	

    
	void ZoomCamera()
	{

        // The zoomed y is 2.55 below the rest position. It is kept in a field so that the second
        // step keeps the same height.
        zoomedYpos = model.cameraPosition.y - 2.55f;

		float zSelectedZoom = model.cameraPosition.z + Z_ZOOM;
		Vector3 newCameraTransform = new Vector3(model.cameraPosition.x, zoomedYpos, zSelectedZoom );
		MoveCamera(newCameraTransform, 1.0f).onFinished = SetAndMoveCamera;

	}

	void SetAndMoveCamera(UITweener tween)
	{
        // Calculate the new positions and update the field values 
        float newXPos = model.cameraPosition.x;
        float newYPos = model.cameraPosition.y; 
        float newZPos = model.cameraPosition.z;
        
        // Each move pushes the rest position 11 units along z; 0 becomes 11, for example.
        newZPos = newZPos + MOVE_CAMERA;

        // The rest position is updated before the zoom-out, so ZoomOut and any later move start
        // from the new stage.
        model.cameraPosition = new Vector3(newXPos, newYPos, newZPos);

		float zSelectedZoom = newZPos + Z_ZOOM;

        // Move the camera to the new position an zoom
		Vector3 newCameraTransform = new Vector3(newXPos, zoomedYpos, zSelectedZoom);

		MoveCamera(newCameraTransform, 1.0f).onFinished = ZoomOut;
	}

	void ZoomOut(UITweener tween)
	{

		// The line camera jumps straight to the new position while the main camera is still moving
		// there.
		MoveCamera(model.cameraPosition, 1f).onFinished = EndZoomOut;
		// Update the lineCamera transform position
		model.lineManagerCamera.transform.position = model.cameraPosition;
	}
	
	void EndZoomOut(UITweener tween)
	{
        // Broadcast that the camera has moved to a new position
        Messenger.Broadcast("END_AREA_MOVEMENT");
        // Sent only after the camera has come back to rest at the new stage.
        Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
    }





}
