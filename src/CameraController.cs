/*
 * Binds camera messages to commands built once from the injected factory. Each listener calls
 * Execute with no payload, so nothing is passed to the commands here.
 */
using Command;
using UnityEngine;
using IoC;

public class CameraController : IInitialize {

	
	[Inject] public ICommandFactory commandFactory { private get; set; }
	
	public CameraController(){}
		

	public void OnInject(){
		BuildCommands();
	}
		

	void BuildCommands(){		
		ICommand setCameraPosition = commandFactory.Build<DefaultCameraPositionCommand>();
		Messenger.AddListener("SET_CAMERA_POSITION", setCameraPosition.Execute);
		
		ICommand playerCameraMove = commandFactory.Build<CameraMoveCommand>();
		// Both player movement messages drive the same CameraMoveCommand instance.
		Messenger.AddListener("MOVE_PLAYER", playerCameraMove.Execute);
		Messenger.AddListener("MOVE_PLAYER_TO_CENTER", playerCameraMove.Execute);
		
		ICommand bossZoomCamera = commandFactory.Build<BossZoomCameraCommand>();
		Messenger.AddListener("BOSS_ZOOM_CAMERA", bossZoomCamera.Execute);
		
		ICommand warpZoomInCamera = commandFactory.Build<WarpZoomInCameraCommand>();
		Messenger.AddListener("WARP_ZOOM_CAMERA", warpZoomInCamera.Execute);
		
		ICommand introZoomCamera = commandFactory.Build<IntroZoomCameraCommand>();
		Messenger.AddListener("INTRO_ZOOM_CAMERA", introZoomCamera.Execute);
		
		ICommand warpZoomOutCamera = commandFactory.Build<WarpZoomOutCameraCommand>();
		// The warp zoom-out runs when the ground template swap reports completion, rather than on
		// a message of its own.
		Messenger.AddListener("GROUND_TEMPLATE_SWAP_COMPLETE", warpZoomOutCamera.Execute);
	}
}
