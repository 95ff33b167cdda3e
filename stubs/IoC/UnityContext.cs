// Stand-in for the IoC library's engine side: UnityContext<T> (the scene's context object), MonoInjection, ITickable/TickEngine.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace IoC
{
	public interface IContextRoot
	{
		IContainer container { get; }
	}

	public interface ITickable
	{
		void Tick(float deltaTime);
	}

	// The scene's context object: creates the root (which binds and builds the scene) when it wakes.
	public class UnityContext<T> : MonoBehaviour where T : IContextRoot, new()
	{
		private T contextRoot;

		protected virtual void Awake()
		{
			contextRoot = new T();
			UnityContainer.current = (UnityContainer)contextRoot.container;
		}
	}

	public static class MonoInjection
	{
		public static void Inject(MonoBehaviour behaviour)
		{
			if (UnityContainer.current == null)
			{
				throw new InvalidOperationException("MonoInjection: no scene container to inject " + behaviour.GetType() + " from.");
			}
			UnityContainer.current.Inject(behaviour);
		}
	}

	public class TickEngine : MonoBehaviour
	{
		private readonly List<ITickable> tickables = new List<ITickable>();

		// The roots make it with `new TickEngine()`, which is on no object, so a scene object ticks it
		// each frame (and goes with the scene on the next level load).
		public TickEngine()
		{
			new GameObject("TickEngine").AddComponent<TickEngineRunner>().tickEngine = this;
		}

		public void Add(ITickable tickable)
		{
			tickables.Add(tickable);
		}

		internal void Tick(float deltaTime)
		{
			foreach (ITickable tickable in tickables.ToArray())
			{
				tickable.Tick(deltaTime);
			}
		}
	}

	internal class TickEngineRunner : MonoBehaviour
	{
		internal TickEngine tickEngine;

		private void Update()
		{
			tickEngine.Tick(Time.deltaTime);
		}
	}
}
