// Stand-in for the Messenger event library (string events with 0-3 typed arguments; listeners are
// src/Callbacks.cs's Callback delegates, so this file is compiled with src).
using System;
using System.Collections.Generic;

public static class Messenger
{
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	public static void Cleanup()
	{
		eventTable.Clear();
	}

	public static void AddListener(string eventType, Callback handler) { Add(eventType, handler); }
	public static void AddListener<T>(string eventType, Callback<T> handler) { Add(eventType, handler); }
	public static void AddListener<T, U>(string eventType, Callback<T, U> handler) { Add(eventType, handler); }
	public static void AddListener<T, U, V>(string eventType, Callback<T, U, V> handler) { Add(eventType, handler); }

	public static void RemoveListener(string eventType, Callback handler) { Remove(eventType, handler); }
	public static void RemoveListener<T>(string eventType, Callback<T> handler) { Remove(eventType, handler); }
	public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler) { Remove(eventType, handler); }
	public static void RemoveListener<T, U, V>(string eventType, Callback<T, U, V> handler) { Remove(eventType, handler); }

	public static void Broadcast(string eventType)
	{
		Callback callback = Listeners<Callback>(eventType);
		if (callback != null) callback();
	}

	public static void Broadcast<T>(string eventType, T arg1)
	{
		Callback<T> callback = Listeners<Callback<T>>(eventType);
		if (callback != null) callback(arg1);
	}

	public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
	{
		Callback<T, U> callback = Listeners<Callback<T, U>>(eventType);
		if (callback != null) callback(arg1, arg2);
	}

	public static void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
	{
		Callback<T, U, V> callback = Listeners<Callback<T, U, V>>(eventType);
		if (callback != null) callback(arg1, arg2, arg3);
	}

	private static void Add(string eventType, Delegate handler)
	{
		Delegate listeners;
		eventTable.TryGetValue(eventType, out listeners);
		CheckSignature(eventType, listeners, handler.GetType(), "add a listener of");
		eventTable[eventType] = Delegate.Combine(listeners, handler);
	}

	private static void Remove(string eventType, Delegate handler)
	{
		Delegate listeners;
		// Removing a listener from an event that has none does nothing here, unlike the Messenger
		// library, which throws when asked to remove a listener from an event type it does not
		// know.
		if (!eventTable.TryGetValue(eventType, out listeners)) return;
		CheckSignature(eventType, listeners, handler.GetType(), "remove a listener of");
		Delegate rest = Delegate.Remove(listeners, handler);
		if (rest == null) eventTable.Remove(eventType);
		else eventTable[eventType] = rest;
	}

	// The delegate is read before it is called, so listeners added or removed while a broadcast
	// runs take effect from the next broadcast.
	private static D Listeners<D>(string eventType) where D : Delegate
	{
		Delegate listeners;
		if (!eventTable.TryGetValue(eventType, out listeners)) return null;
		CheckSignature(eventType, listeners, typeof(D), "broadcast with");
		return (D)listeners;
	}

	private static void CheckSignature(string eventType, Delegate listeners, Type type, string action)
	{
		if (listeners != null && listeners.GetType() != type)
		{
			throw new InvalidOperationException(string.Format("Messenger: event \"{0}\" has listeners of type {1}; cannot {2} type {3}.", eventType, listeners.GetType(), action, type));
		}
	}
}
