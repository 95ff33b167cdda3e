// Stand-in for HOTween (the tween library): To() moves the named properties/fields of a target over the engine's frames, then calls OnComplete.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	/// <summary>
	/// This stub has only Linear, while HOTween's EaseType has many curves, such as EaseOutQuad and
	/// EaseInOutSine.
	/// </summary>
	public enum EaseType
	{
		Linear,
	}

	public class TweenParms
	{
		internal List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string propName, object endValue)
		{
			props.Add(new KeyValuePair<string, object>(propName, endValue));
			return this;
		}

		// Nothing is drawn here, so every tween moves evenly whatever the ease.
		public TweenParms Ease(EaseType easeType)
		{
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback callback)
		{
			onComplete = callback;
			return this;
		}
	}

	public class Tweener : ABSTweenComponent
	{
		class Plug
		{
			public PropertyInfo property;
			public FieldInfo field;
			public object start;
			public object end;
			public bool euler;
		}

		object target;
		float duration;
		float elapsed;
		TweenDelegate.TweenCallback onComplete;
		List<Plug> plugs = new List<Plug>();

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			onComplete = parms.onComplete;
			foreach (KeyValuePair<string, object> prop in parms.props)
			{
				Plug plug = new Plug();
				plug.property = target.GetType().GetProperty(prop.Key, BindingFlags.Instance | BindingFlags.Public);
				if (plug.property == null)
				{
					plug.field = target.GetType().GetField(prop.Key, BindingFlags.Instance | BindingFlags.Public);
				}
				if (plug.property == null && plug.field == null)
				{
					throw new ArgumentException("HOTween: " + target.GetType().Name + " has no property or field " + prop.Key);
				}
				plug.start = plug.property != null ? plug.property.GetValue(target) : plug.field.GetValue(target);
				plug.end = prop.Value;
				// A rotation given as a Vector3 is tweened through its euler angles.
				if (plug.start is Quaternion && plug.end is Vector3)
				{
					plug.euler = true;
					plug.start = ((Quaternion)plug.start).eulerAngles;
				}
				plugs.Add(plug);
			}
		}

		// A target the engine has destroyed stops its tween.
		internal bool targetDestroyed
		{
			get
			{
				UnityEngine.Object obj = target as UnityEngine.Object;
				return target is UnityEngine.Object && obj == null;
			}
		}

		internal void Step(float delta)
		{
			elapsed += delta;
			if (elapsed >= duration)
			{
				Complete();
				return;
			}
			Apply(elapsed / duration);
		}

		public override void Complete()
		{
			if (isComplete)
			{
				return;
			}
			Apply(1f);
			isComplete = true;
			if (onComplete != null)
			{
				onComplete();
			}
		}

		void Apply(float t)
		{
			foreach (Plug plug in plugs)
			{
				object value = Lerp(plug.start, plug.end, t);
				if (plug.euler)
				{
					value = Quaternion.Euler((Vector3)value);
				}
				if (plug.property != null)
				{
					plug.property.SetValue(target, value);
				}
				else
				{
					plug.field.SetValue(target, value);
				}
			}
		}

		static object Lerp(object from, object to, float t)
		{
			if (from is Vector3)
			{
				Vector3 a = (Vector3)from;
				return a + ((Vector3)to - a) * t;
			}
			if (from is Color)
			{
				Color a = (Color)from;
				Color b = (Color)to;
				return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
			}
			if (from is float)
			{
				float a = (float)from;
				return a + (Convert.ToSingle(to) - a) * t;
			}
			// This stub tweens only Vector3, Color and float values and throws for any other type.
			// HOTween also has plugins for ints, Vector2, quaternions, rects and strings, among
			// others.
			throw new NotSupportedException("HOTween: no tween for " + from.GetType().Name);
		}
	}

	public static class HOTween
	{
		static HOTweenUpdater updater;

		// Makes the updater that steps every tween each frame; a permanent one outlives scene loads.
		public static void Init(bool permanent)
		{
			if (updater != null)
			{
				return;
			}
			GameObject go = new GameObject();
			go.name = "HOTween";
			if (permanent)
			{
				UnityEngine.Object.DontDestroyOnLoad(go);
			}
			updater = go.AddComponent<HOTweenUpdater>();
		}

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Init(false);
			Tweener tweener = new Tweener(target, duration, parms);
			updater.tweens.Add(tweener);
			return tweener;
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}

	public abstract class ABSTweenComponent
	{
		public bool isComplete { get; protected set; }

		// Jumps to the end values and calls OnComplete.
		public abstract void Complete();
	}

	internal class HOTweenUpdater : MonoBehaviour
	{
		internal List<Tweener> tweens = new List<Tweener>();

		void Update()
		{
			// Tweens started during this step move from the next frame.
			foreach (Tweener tweener in tweens.ToArray())
			{
				if (!tweener.isComplete && !tweener.targetDestroyed)
				{
					tweener.Step(Time.deltaTime);
				}
			}
			tweens.RemoveAll(t => t.isComplete || t.targetDestroyed);
		}
	}
}
