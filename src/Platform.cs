using System;
using System.Collections.Generic;

namespace Eto.Forms
{
	/// <summary>
	/// Creates the handlers of widgets from the factories added to it
	/// </summary>
	public class Platform
	{
		[ThreadStatic]
		private static Platform instance;

		private readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>();

		/// <summary>
		/// The platform current on this thread
		/// </summary>
		public static Platform Instance => instance;

		public void Add<T>(Func<T> create) where T : class
		{
			factories[typeof(T)] = create;
		}

		public object Create(Type handlerType) => factories[handlerType]();

		/// <summary>
		/// Makes this platform current until disposed, then restores the one before it.
		/// </summary>
		public IDisposable Context
		{
			get
			{
				var context = new PlatformContext(instance);
				instance = this;
				return context;
			}
		}

		private sealed class PlatformContext : IDisposable
		{
			private readonly Platform previous;

			public PlatformContext(Platform previous)
			{
				this.previous = previous;
			}

			public void Dispose()
			{
				instance = previous;
			}
		}
	}
}
