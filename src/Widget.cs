using System;

namespace Eto.Forms
{
	/// <summary>
	/// Base of every widget; its display work is left to a handler made by the current platform.
	/// </summary>
	public abstract class Widget
	{
		/// <summary>
		/// Callback interface, through which a handler reports back
		/// </summary>
		public interface ICallback
		{
		}

		/// <summary>
		/// Handler interface for the <see cref="Widget"/> class
		/// </summary>
		public interface IHandler
		{
			void Initialize(Widget widget, object callback);
		}

		protected Widget()
		{
			Platform = Platform.Instance;
			var attribute = (HandlerAttribute)Attribute.GetCustomAttribute(GetType(), typeof(HandlerAttribute));
			var handler = (IHandler)Platform.Create(attribute.Type);
			handler.Initialize(this, GetCallback());
			Handler = handler;
		}

		/// <summary>
		/// The platform current when the widget was made
		/// </summary>
		public Platform Platform { get; }

		public object Handler { get; }

		public PropertyStore Properties { get; } = new PropertyStore();

		protected virtual object GetCallback() => null;
	}
}
