/// <summary>
/// Contains the Event Handler Delegate used throughout the games event system
/// </summary>
public delegate void EventHandlerFunction();
