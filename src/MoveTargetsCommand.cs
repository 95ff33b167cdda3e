/*
 * Each call moves every target sprite to the screen point just above its tracked object and spins
 * it about z.
 */
using Command;
using IoC;
using UnityEngine;

public class MoveTargetsCommand : ICommand {

	[Inject] public TargetModel model {private get; set;}

	private float speed = 150.0f;

	public void Execute () {

		// This is 150 degrees per second scaled by frame time, for example about 2.5 degrees at 60
		// frames per second.
		float newSpeed = speed * Time.deltaTime;
		Vector3 rotation = new Vector3 (0.0f, 0.0f, newSpeed);

		for (int i = 0; i < model.GetTargets().Count; i++) {

			GameObject target = model.GetTargets()[i].targetSprite;
			Transform targetTransform = target.transform;

			GameObject touchedObject = model.GetTargets()[i].objectToTarget;
			Transform touchedTransform = touchedObject.transform;

			if (touchedTransform != null) {

				Vector3 pos = touchedTransform.position;
				Vector3 newCalculatedPos = new Vector3 (pos.x, pos.y + model.targetY, pos.z);
				Vector3 newPos = Camera.main.WorldToScreenPoint(newCalculatedPos);

				// Screen y counts up from the bottom and Screen.height is subtracted from it: 200
				// on a 1080-high screen gives -880.
				float newY = -Screen.height + newPos.y;
				float newX = newPos.x;

				targetTransform.localPosition = new Vector3 (newX, newY, EditorHelpers.Zero);

			}

			targetTransform.Rotate(rotation);

		}

	}

}
