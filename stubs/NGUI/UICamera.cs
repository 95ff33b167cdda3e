// Stand-in for NGUI (the UI library): event delivery. Click is the host's and tests' way to tap an object, as NGUI's camera would.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject current;
	}

	public static GameObject genericEventHandler;
	public static MouseOrTouch currentTouch;

	public LayerMask eventReceiverMask = -1;

	// Stand-in only: clicks target: its own OnClick receivers (its UIEventListener among them) hear it first, then the
	// generic handler's. The engine's SendMessage carries it; an object that is not active in the scene cannot be touched.
	public static void Click(GameObject target)
	{
		if (!target.activeInHierarchy)
		{
			return;
		}
		currentTouch = new MouseOrTouch();
		currentTouch.current = target;
		target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		if (genericEventHandler != null && genericEventHandler != target)
		{
			genericEventHandler.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		}
		currentTouch = null;
	}
}

// Turns NGUI's messages on its object into delegate calls; the argument is always this listener's own object.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	// Only taps are delivered here (UICamera.Click), so these are kept and never called.
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<UIEventListener>();
		}
		return listener;
	}
}
