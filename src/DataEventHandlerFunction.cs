/// <summary>
/// Provides the signature required of all CData event delegates.
/// </summary>
public delegate void DataEventHandlerFunction( CEvent e );
