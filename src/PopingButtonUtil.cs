/*
 * Shrinks obj to 95% scale over 0.75 s, restores full scale, then calls Pop again, looping with no
 * stop.
 */
using UnityEngine;

public static class PopingButtonUtil
{
	public static void Pop(GameObject obj)
	{
		float speed = 0.75f;
		Vector3 popSize = new Vector3(0.95f, 0.95f, 1);
		
		TweenScale.Begin(obj, speed, popSize).onFinished = delegate(UITweener tween) {
			TweenScale.Begin(obj, speed, Vector3.one).onFinished = delegate(UITweener tween2) {
				Pop(obj);
			};
		};
	}
}
