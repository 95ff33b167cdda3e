// Stand-in for the IoC container library: Bind<T>().AsSingle(), Build<T>(), [Inject] property injection, IInitialize.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace IoC
{
	[AttributeUsage(AttributeTargets.Property)]
	public class InjectAttribute : Attribute
	{
	}

	public interface IInitialize
	{
		void OnInject();
	}

	public interface IContainer
	{
		IBinder<TContractor> Bind<TContractor>();
		TContractor Build<TContractor>();
	}

	public interface IBinder<TContractor>
	{
		void AsSingle();
		void AsSingle<TImpl>() where TImpl : TContractor;
	}

	public class UnityContainer : IContainer
	{
		// One binding: the class to make and, once made, its only instance.
		private class Single
		{
			public Type implementation;
			public object instance;
		}

		private class Binder<TContractor> : IBinder<TContractor>
		{
			private readonly UnityContainer container;

			public Binder(UnityContainer container)
			{
				this.container = container;
			}

			public void AsSingle()
			{
				container.bindings[typeof(TContractor)] = new Single { implementation = typeof(TContractor) };
			}

			public void AsSingle<TImpl>() where TImpl : TContractor
			{
				container.bindings[typeof(TContractor)] = new Single { implementation = typeof(TImpl) };
			}
		}

		// The current scene's container (MonoInjection injects from it): the most recently created one.
		public static UnityContainer current { get; internal set; }

		private readonly Dictionary<Type, Single> bindings = new Dictionary<Type, Single>();

		public UnityContainer()
		{
			bindings[typeof(IContainer)] = new Single { implementation = typeof(UnityContainer), instance = this };
			// Views may be injected while the root's constructor is still building.
			current = this;
		}

		public IBinder<TContractor> Bind<TContractor>()
		{
			return new Binder<TContractor>(this);
		}

		public TContractor Build<TContractor>()
		{
			Single single;
			if (!bindings.TryGetValue(typeof(TContractor), out single))
			{
				throw new InvalidOperationException("IoC: " + typeof(TContractor) + " is not bound in this container.");
			}
			return (TContractor)Instance(single);
		}

		// Registered before its properties are filled, so circular injections find it.
		private object Instance(Single single)
		{
			if (single.instance == null)
			{
				single.instance = Activator.CreateInstance(single.implementation);
				Inject(single.instance);
			}
			return single.instance;
		}

		internal object Create(Type type)
		{
			object instance = Activator.CreateInstance(type);
			Inject(instance);
			return instance;
		}

		// Fills every public-settable [Inject] property whose type is bound; then OnInject.
		internal void Inject(object target)
		{
			foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				Single single;
				if (property.GetSetMethod() != null && property.IsDefined(typeof(InjectAttribute), true) && bindings.TryGetValue(property.PropertyType, out single))
				{
					property.SetValue(target, Instance(single));
				}
			}
			IInitialize initialize = target as IInitialize;
			if (initialize != null)
			{
				initialize.OnInject();
			}
		}
	}
}
