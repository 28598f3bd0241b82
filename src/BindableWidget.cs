namespace Eto.Forms
{
	/// <summary>
	/// A widget that can be listed as a container's child for binding
	/// </summary>
	public abstract class BindableWidget : Widget
	{
	}
}
