using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Takes a target marker from the pool, sizes it, places it over the touched object and records it
/// in TargetModel.
/// </summary>
public class CreateTargetsCommand : ICommand {

	[Inject] public TargetModel model {private get; set;}
	[Inject] public AtlasModel atlasModel {private get; set;}
	[Inject] public ScreenModel screenModel {private get; set;}

	public GameObject touchedTarget {private get; set;}
	public TargetType targetType {private get; set;}
	public string targetFromObjectPool {private get; set;}
	
	public void Execute () {

		GameObject target = GetTarget();
		SetTargetSprite(target);
		PositionTarget(target);
		AddTargetToModel(target);

		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ActorTargeted);

	}

	private GameObject GetTarget () {

		// The false argument is passed to the pool's GetObjectForType; targetFromObjectPool names
		// the pool used.
		GameObject target = ObjectPoolModel.instance.GetObjectForType(targetFromObjectPool, false);

		//This is to make the target relative to the world for 3D but 2D UI,
		//If the popUpPanel is not attached to the screen then it needs to be moved with the camera, not the player
		target.transform.parent = screenModel.popUpPanel.transform; // Make the target relative to the popUpPanel
		target.layer = 13; // Layer 13 is the popUpPanel layer
		//The popUpPanel is attached to the camera so to easy position and forget.
		//If the camera is animating in any way then the popUpPanel will also need to move with the camera, just follow the camera.

		return target;

	}

	private void SetTargetSprite (GameObject target) {

		UISprite targetSprite = target.GetComponent<UISprite>();
		// MakePixelPerfect sets the sprite to its native size, and dividing by the atlas pixel
		// size then scales that size for the atlas in use.
		targetSprite.MakePixelPerfect ();
		targetSprite.transform.localScale /= atlasModel.GetPixelSize();

	}

	/// <summary>
	/// Projects a point targetY above the object into screen space. Subtracting Screen.height moves
	/// the y value into the panel's local space; for example, screen y 600 on a 1080 high screen
	/// gives -480.
	/// </summary>
	private void PositionTarget (GameObject target) {

		Vector3 pos = touchedTarget.transform.position;
		Vector3 newCalculatedPos = new Vector3 (pos.x, pos.y + model.targetY, pos.z);
		Vector3 newPos = Camera.main.WorldToScreenPoint(newCalculatedPos);

		float newY = -Screen.height + newPos.y;
		float newX = newPos.x;

		target.transform.localPosition = new Vector3 (newX, newY, EditorHelpers.Zero);

	}

	private void AddTargetToModel (GameObject target) {

		TargetData newTargetData = new TargetData ();
		newTargetData.objectToTarget = touchedTarget;
		newTargetData.targetSprite = target;
		newTargetData.type = targetType;

		model.AddTarget(newTargetData);

	}

}
