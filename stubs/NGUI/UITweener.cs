// Stand-in for NGUI (the UI library): tweens that move their value over the engine's frames and then call onFinished.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseInOut,
	}

	public enum Style
	{
		Once,
	}

	public delegate void OnFinished(UITweener tween);

	public OnFinished onFinished;
	public Method method = Method.Linear;
	public Style style = Style.Once;
	// Unset, the factor goes through unchanged.
	public AnimationCurve animationCurve;
	// Real time by default: the count-down before RESUME_GAME tweens while the game is paused (timeScale 0);
	// the game's own moves set this false.
	public bool ignoreTimeScale = true;
	public float duration;

	float factor;
	float direction = 1f;
	int plays;

	// Rewinds to the start value; the tween starts over from there.
	public void Reset()
	{
		factor = direction < 0f ? 1f : 0f;
		Sample(factor, false);
	}

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		Restart();
	}

	void Restart()
	{
		plays++;
		enabled = true;
	}

	void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		factor += (duration > 0f ? delta / duration : 1f) * direction;
		if (factor > 1f || factor < 0f)
		{
			factor = Mathf.Clamp01(factor);
			Sample(factor, true);
			int before = plays;
			if (onFinished != null)
			{
				onFinished(this);
			}
			// Stops unless onFinished started this tween again.
			if (plays == before)
			{
				enabled = false;
			}
		}
		else
		{
			Sample(factor, false);
		}
	}

	void Sample(float f, bool isFinished)
	{
		float val = f;
		// Slow start (square), or slow start and end (smoothstep).
		if (method == Method.EaseIn)
		{
			val = f * f;
		}
		else if (method == Method.EaseInOut)
		{
			val = f * f * (3f - 2f * f);
		}
		if (animationCurve != null)
		{
			val = animationCurve.Evaluate(val);
		}
		OnUpdate(val, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	// Reuses the object's tween of this kind (or adds one) and starts it forward from zero.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
		{
			comp = go.AddComponent<T>();
		}
		comp.duration = duration;
		comp.factor = 0f;
		comp.direction = 1f;
		comp.style = Style.Once;
		comp.onFinished = null;
		comp.Restart();
		return comp;
	}

	protected void EndIfInstant()
	{
		if (duration <= 0f)
		{
			Sample(1f, true);
			enabled = false;
		}
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localPosition = from * (1f - factor) + to * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		comp.EndIfInstant();
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localScale = from * (1f - factor) + to * factor;
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		comp.EndIfInstant();
		return comp;
	}
}

// Fades the widget on the object; an object without one keeps the alpha here.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float heldAlpha = 1f;

	float alpha
	{
		get
		{
			UIWidget widget = GetComponent<UIWidget>();
			return widget != null ? widget.color.a : heldAlpha;
		}
		set
		{
			UIWidget widget = GetComponent<UIWidget>();
			if (widget != null)
			{
				Color c = widget.color;
				c.a = value;
				widget.color = c;
			}
			heldAlpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from * (1f - factor) + to * factor;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;
		comp.EndIfInstant();
		return comp;
	}
}
