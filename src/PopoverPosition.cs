namespace Eto.Forms
{
	/// <summary>
	/// Side of the anchor control on which a popover is shown
	/// </summary>
	public enum PopoverPosition
	{
		Top,
		Bottom,
		Left,
		Right
	}
}
