// Stand-in for NGUI (the UI library): widgets, panels, atlases, fonts, grid and spring panel; nothing is drawn, the values are held.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		Left,
		Center,
	}

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public Material material;

	// The stand-in atlases and fonts carry no sprite or glyph sizes, so the widget keeps its size.
	public virtual void MakePixelPerfect()
	{
	}
}

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Outline,
	}

	public string text = "";
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance;
	public UIFont font;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public UIAtlas atlas;
}

public class UITexture : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;

	// Widgets are not drawn here, so there is nothing to rebuild.
	public void Refresh()
	{
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight;
}

public class UIAtlas : MonoBehaviour
{
	public UIAtlas replacement;
}

public class UIFont : MonoBehaviour
{
	public UIFont replacement;
}

public class UIDragPanelContents : MonoBehaviour
{
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth;

	// Lays the active children out one cellWidth apart along x, sorted by name, keeping each z.
	public void Reposition()
	{
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (child.gameObject.activeSelf)
			{
				children.Add(child);
			}
		}
		children.Sort((a, b) => string.Compare(a.name, b.name));
		for (int i = 0; i < children.Count; i++)
		{
			children[i].localPosition = new Vector3(cellWidth * i, 0f, children[i].localPosition.z);
		}
	}
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength;

	// Springs the object's local position toward pos, in real time; a greater strength arrives sooner.
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null)
		{
			sp = go.AddComponent<SpringPanel>();
		}
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		float delta = Mathf.Min(Time.unscaledDeltaTime, 1f);
		// Each millisecond closes strength/1000 of the remaining distance.
		float t = 1f - Mathf.Pow(1f - Mathf.Clamp01(0.001f * strength), Mathf.Round(delta * 1000f));
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, t);
		if ((transform.localPosition - target).magnitude < 0.001f)
		{
			transform.localPosition = target;
			enabled = false;
		}
	}
}

public static class NGUITools
{
	// Adds a child object carrying a new widget drawn above the parent's other widgets.
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
		{
			depth = System.Math.Max(depth, w.depth);
		}
		GameObject child = new GameObject();
		child.name = typeof(T).Name;
		child.layer = go.layer;
		child.transform.parent = go.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one;
		T widget = child.AddComponent<T>();
		widget.depth = depth + 1;
		return widget;
	}
}
