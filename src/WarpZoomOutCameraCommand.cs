/*
 * Plays the zoom sound, tweens the camera back to its base position over 0.5 s, and broadcasts
 * FINISH_WARP_AREA when the tween completes.
 */
using UnityEngine;
using IoC;
using Command;

public class WarpZoomOutCameraCommand : AbstractCameraCommand, ICommand
{
    public WarpZoomOutCameraCommand ()
    {
    }

    [ Inject ]
    public CameraModel model { private get; set;}

    public void Execute ()
    {
        ZoomOut();
    }

    private void ZoomOut ()
    {
        Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.CameraZoomIn);

        UITweener tween = MoveCamera (model.cameraPosition, 0.5f);
        tween.onFinished = EndZoomOut;
    }

    private void EndZoomOut (UITweener tween)
    {
        Messenger.Broadcast ("FINISH_WARP_AREA");
    }
}
