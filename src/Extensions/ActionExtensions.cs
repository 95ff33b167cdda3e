using System;

namespace Extensions
{
	public static class ActionExtensions
	{
		/// <summary>
		/// Invokes the handler when it has listeners.
		/// </summary>
		public static void fire(this Action handler)
		{
			if (handler != null)
			{
				handler();
			}
		}

		public static void fire<T>(this Action<T> handler, T arg)
		{
			if (handler != null)
			{
				handler(arg);
			}
		}
	}
}
