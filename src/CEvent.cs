/// <summary>
/// The event passed to DataEventHandlerFunction delegates.
/// </summary>
public class CEvent
{
}
