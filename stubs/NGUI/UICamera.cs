// Stand-in for NGUI (the UI library): event delivery. Click/Press are the host's and tests' way to tap an object, as NGUI's camera would.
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

	// Stand-in only: clicks target: its own OnClick receivers (its UIEventListener among them) hear it first, then the generic handler's.
	public static void Click(GameObject target)
	{
		Notify(target, "OnClick", null);
	}

	// Stand-in only: presses (true) or releases (false) target, delivered like Click.
	public static void Press(GameObject target, bool pressed)
	{
		Notify(target, "OnPress", pressed);
	}

	// The engine's SendMessage carries it; an object that is not active in the scene cannot be touched.
	static void Notify(GameObject target, string message, object arg)
	{
		if (!target.activeInHierarchy)
		{
			return;
		}
		currentTouch = new MouseOrTouch();
		currentTouch.current = target;
		target.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		if (genericEventHandler != null && genericEventHandler != target)
		{
			genericEventHandler.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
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
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}

	void OnPress(bool isPressed)
	{
		if (onPress != null)
		{
			onPress(gameObject, isPressed);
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
