/*
 * Loops a tap gesture on the tutorial pointer with no end. It moves 40 units right and 40 down
 * from the converted startPos over 0.5 seconds, then moves back over another 0.5 seconds. Each
 * return's onFinished restarts the cycle.
 */
using Command;
using UnityEngine;

public class TutorialFingerPointerTapCommand : AbstractTutorialFingerPointer, ICommand {

	public Vector3 startPos {private get; set;}

	public void Execute () {

		SetUp();
		
		AnimationFingerPointer(tutorialModel.pointer);

	}

	private void AnimationFingerPointer (GameObject pointer) {

		const float speed = 0.5f;

		Vector3 startPosition = CalculatePosition(startPos);
		Vector3 newPosition = new Vector3(startPosition.x + 40, startPosition.y - 40, startPosition.z);

		tutorialModel.pointer.transform.localPosition = startPosition;

		TweenPosition tweenAtoB = TweenPosition.Begin(pointer, speed, newPosition);

		tweenAtoB.onFinished = (tweener) => {

			TweenPosition.Begin(pointer, speed, startPosition).onFinished = (tweener2) => {

				AnimationFingerPointer(pointer);

			};

		};

	}

}
