/*
 * Tweens the camera in over 0.5 s to a fixed height and a z offset from its base position, with
 * larger values on iPad. When the tween ends it broadcasts SWAP_GROUND_TEMPLATES.
 * WarpZoomOutCameraCommand tweens the camera back to the base position.
 */
using UnityEngine;
using IoC;
using Command;

public class WarpZoomInCameraCommand : AbstractCameraCommand, ICommand
{
    private const float Y_ZOOM = 2.187038f;
    private const float Z_ZOOM = 15.85772f;

    private const float Y_ZOOM_IPAD = 2.35856f;
    private const float Z_ZOOM_IPAD = 17.2355f;

    public WarpZoomInCameraCommand ()
    {
    }

    [ Inject ]
    public CameraModel model { private get; set;}

    public void Execute ()
    {
        ZoomCamera ();
    }

    private void ZoomCamera ()
    {
        Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.CameraZoomIn);

        bool isIpad = model.cameraType == CameraType.iPad;

        float yZoomValue = isIpad ? Y_ZOOM_IPAD : Y_ZOOM;
        float zValue = isIpad ? Z_ZOOM_IPAD : Z_ZOOM;
        float zZoomValue = model.cameraPosition.z + zValue;
        Vector3 pos = new Vector3 (model.cameraPosition.x, yZoomValue, zZoomValue);

        UITweener tween = MoveCamera (pos, 0.5f);
        tween.onFinished = ZoomOut;
    }

    /// <summary>
    /// This only broadcasts the template swap; the camera stays at the zoomed-in position.
    /// </summary>
    private void ZoomOut (UITweener tween)
    {
        Messenger.Broadcast ("SWAP_GROUND_TEMPLATES");
    }
}
