// Stand-in for UnityEngine (the engine is the host, not rebuilt here): audio, particles, renderers, materials, textures,
// animation (state only), camera, colliders and ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool loop;
		public float volume = 1f;
		public float pitch = 1f;
		// Sound assets are not here: a source plays a blank sound of one second, or loops until
		// stopped; a paused one goes on from where it was.
		private bool playing;
		private float endTime;
		private float left = -1f;

		public bool isPlaying
		{
			get { return playing && (loop || Time.realtimeSinceStartup < endTime); }
		}

		public void Play()
		{
			endTime = Time.realtimeSinceStartup + (left >= 0f ? left : 1f);
			left = -1f;
			playing = true;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				left = endTime - Time.realtimeSinceStartup;
			}
			playing = false;
		}

		public void Stop()
		{
			left = -1f;
			playing = false;
		}
	}

	public enum ParticleSystemSimulationSpace
	{
		Local,
		World
	}

	public class ParticleSystem : Component
	{
		public ParticleSystemSimulationSpace simulationSpace;
		public float startLifetime = 5f;
		public bool isPlaying { get; private set; }

		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		// No particles are made here, so there are none to clear.
		public void Clear() { }
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader shader = new Shader();
			shader.name = name;
			return shader;
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;

		internal Material()
		{
		}

		public Material(Shader shader)
		{
			this.shader = shader;
			name = ReferenceEquals(shader, null) ? "" : shader.name;
		}

		public Material(Material source)
		{
			shader = source.shader;
			mainTexture = source.mainTexture;
			color = source.color;
			name = source.name;
		}
	}

	public class Renderer : Component
	{
		Material instance;

		public bool enabled = true;
		public Material sharedMaterial;

		// Reading gives this renderer its own copy of the shared material, as the engine does.
		public Material material
		{
			get
			{
				if (ReferenceEquals(instance, null))
				{
					instance = ReferenceEquals(sharedMaterial, null) ? new Material((Shader)null) : new Material(sharedMaterial);
				}
				return instance;
			}
			set
			{
				instance = value;
				sharedMaterial = value;
			}
		}
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];

		public void SetVertexCount(int count)
		{
			Array.Resize(ref positions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		// Nothing is drawn here, so colours and widths are not kept.
		public void SetColors(Color start, Color end)
		{
		}

		public void SetWidth(float start, float end)
		{
		}
	}

	public enum WrapMode
	{
		Once,
		Loop
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public WrapMode wrapMode;
		public bool enabled;
		public float time;
		public float speed = 1f;
	}

	// No animation assets exist here: a state is made for any name asked for, with a one-second clip.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip = new AnimationClip();
		public string playing { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					state = new AnimationState();
					state.name = name;
					state.clip = new AnimationClip();
					state.clip.name = name;
					states[name] = state;
				}
				return state;
			}
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			state.enabled = true;
			playing = animation;
			return true;
		}
	}

	// A plain camera: one world unit is Screen.height / (2 * orthographicSize) pixels, the screen centre is the camera's x/y,
	// and rays go along +z from the camera's z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 480f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.sceneObjects)
				{
					if (go.activeInHierarchy)
					{
						Camera camera = go.GetComponent<Camera>();
						if (!ReferenceEquals(camera, null) && camera.enabled)
						{
							return camera;
						}
					}
				}
				return null;
			}
		}

		float pixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

		// The view is a parallel projection along the camera's own forward direction, so a tilted camera looks down.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 view = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + view.x * pixelsPerUnit, Screen.height / 2f + view.y * pixelsPerUnit, view.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 view = new Vector3((position.x - Screen.width / 2f) / pixelsPerUnit, (position.y - Screen.height / 2f) / pixelsPerUnit, position.z);
			return transform.position + transform.rotation * view;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.rotation * Vector3.forward);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return ReferenceEquals(collider, null) ? null : collider.transform; } }
	}

	public static class Physics
	{
		// The nearest enabled BoxCollider of an active scene object on the ray (boxes are axis-aligned).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			float nearest = float.MaxValue;
			foreach (GameObject go in EngineHost.sceneObjects)
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					float distance;
					if (box.enabled && Hit(ray, box, out distance) && distance < nearest)
					{
						nearest = distance;
						found = true;
						hitInfo.point = ray.GetPoint(distance);
						hitInfo.distance = distance;
						hitInfo.collider = box;
					}
				}
			}
			return found;
		}

		static bool Hit(Ray ray, BoxCollider box, out float distance)
		{
			Transform t = box.transform;
			Vector3 centre = t.position + Vector3.Scale(box.center, t.lossyScale);
			Vector3 half = Vector3.Scale(box.size, t.lossyScale) * 0.5f;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { centre.x - Math.Abs(half.x), centre.y - Math.Abs(half.y), centre.z - Math.Abs(half.z) };
			float[] max = { centre.x + Math.Abs(half.x), centre.y + Math.Abs(half.y), centre.z + Math.Abs(half.z) };
			float near = 0f;
			float far = float.MaxValue;
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < min[i] || o[i] > max[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i];
				float t2 = (max[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
				{
					return false;
				}
			}
			distance = near;
			return true;
		}
	}
}
