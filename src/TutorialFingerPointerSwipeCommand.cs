/*
 * Loops the tutorial pointer along a swipe path with no end. It jumps to positions[0] fully
 * visible, tweens to each later point over speed seconds, fades out, then restarts from its
 * onFinished callback.
 */
using Command;
using UnityEngine;

public class TutorialFingerPointerSwipeCommand : AbstractTutorialFingerPointer, ICommand {

	public Vector3[] positions {private get; set;}
	public float speed {private get; set;}

	public void Execute () {

		SetUp();
		
		AnimationFingerPointer(tutorialModel.pointer);

	}

	private void AnimationFingerPointer (GameObject pointer) {

		Vector3 startPosition = CalculatePosition(positions[0]);

		tutorialModel.pointer.transform.localPosition = startPosition;

		TweenAlpha.Begin(pointer, 0f, 1f);

		PositionFingerPointer(pointer, 1);

	}

	private void PositionFingerPointer (GameObject pointer, int count) {

		// With two positions, count 1 tweens to the second position and count 2 fades out.
		if (count < positions.Length) {

			Vector3 pos = CalculatePosition(positions[count]);
			
			TweenPosition.Begin(pointer, speed, pos).onFinished = (tweener) => {

				PositionFingerPointer(pointer, ++count);

			};

		} else {

			TweenAlpha.Begin(pointer, speed, 0f).onFinished = (tweener2) => {

				AnimationFingerPointer(pointer);

			};

		}
	}

}
