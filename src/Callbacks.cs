/// <summary>
/// Basic delegate for all code executed as part of a coroutine chain or  coroutine parameter.
/// </summary>
public delegate void Callback();
/// <summary>
/// Basic delegate for all code executed as part of a one parameter coroutine chain or
/// parameter.
/// </summary>
public delegate void Callback< T >( T arg1 );
/// <summary>
/// Basic delegate for all code executed as part of a two parameter coroutine chain or
/// parameter.
/// </summary>
public delegate void Callback< T, U >( T arg1, U arg2 );
/// <summary>
/// Basic delegate for all code executed as part of a three parameter coroutine chain or
/// parameter.
/// </summary>
public delegate void Callback< T, U, V >( T arg1, U arg2, V arg3 );
