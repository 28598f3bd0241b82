using System.Collections.Generic;

namespace Eto.Forms
{
	/// <summary>
	/// A widget that lists its children for binding
	/// </summary>
	public interface IBindableWidgetContainer
	{
		IEnumerable<BindableWidget> Children { get; }
	}
}
