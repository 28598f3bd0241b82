namespace Eto.Forms
{
	/// <summary>
	/// When a popover closes
	/// </summary>
	public enum PopoverBehavior
	{
		/// <summary>
		/// Closes when the user works elsewhere
		/// </summary>
		Transient,
		/// <summary>
		/// Closes only through Close
		/// </summary>
		ApplicationDefined
	}
}
