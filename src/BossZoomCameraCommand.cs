/*
 * Zooms the camera in for a boss intro and back out in three chained steps. A 0.5 s tween moves it
 * to a fixed height and a forward offset. On finishing, it broadcasts the banner event and waits
 * two seconds. A second 0.5 s tween then returns it to the model's stored position, after which
 * the end event is broadcast.
 */
using UnityEngine;
using System.Collections;

using Command;
using IoC;



public class BossZoomCameraCommand : AbstractCameraCommand, ICommand {

    private const float Y_ZOOM = 11.83872f;
    private const float Y_ZOOM_IPAD = 13.65413f;
	private const float Z_ZOOM = 9.986f;

	
	public BossZoomCameraCommand() {
		
    }

    [Inject]
    public CameraModel model { private get; set; }

    public void Execute() 
    {     
        ZoomCamera();      
    }

    private void ZoomCamera()
    {
        float ySelectedZoom = model.cameraType == CameraType.iPad ? Y_ZOOM_IPAD : Y_ZOOM; // calculate iPad zoom

        // Height is absolute per device type, while depth is relative: from a stored z of -10 the
        // target z is -0.014.
        float zSelectedZoom = model.cameraPosition.z + Z_ZOOM;
        Vector3 newCameraTransform = new Vector3(model.cameraPosition.x, ySelectedZoom, zSelectedZoom);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CameraZoomIn);
        MoveCamera(newCameraTransform, 0.5f).onFinished = ZoomOut;
    }

    void ZoomOut(UITweener tween)
    {
        Messenger.Broadcast("DISPLAY_BOSS_INTRO_BANNER");
        Coroutiner.StartCoroutine(ZoomOut());

    }

    private IEnumerator ZoomOut()
    {
        yield return new WaitForSeconds(2.0f);
       
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CameraZoomOut);
        MoveCamera(model.cameraPosition, 0.5f).onFinished = EndZoomOut;
    }
  

	void EndZoomOut(UITweener tween)
	{
        Messenger.Broadcast("BOSS_ZOOM_CAMERA_END");
    }

}
