using System;

namespace Eto.Forms
{
	/// <summary>
	/// Names the handler interface that the platform creates for a widget
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class HandlerAttribute : Attribute
	{
		public HandlerAttribute(Type type)
		{
			Type = type;
		}

		public Type Type { get; }
	}
}
