using System;

namespace Eto.Forms
{
	/// <summary>
	/// A control, loaded once the platform shows it
	/// </summary>
	[Handler(typeof(IHandler))]
	public class Control : BindableWidget
	{
		private static readonly object callback = new Callback();

		/// <summary>
		/// Handler interface for the <see cref="Control"/> class
		/// </summary>
		public new interface IHandler : Widget.IHandler
		{
		}

		/// <summary>
		/// Callback interface for the <see cref="Control"/> class
		/// </summary>
		public new interface ICallback : Widget.ICallback
		{
			void OnLoad(Control widget, EventArgs e);
		}

		public Widget Parent { get; set; }

		public bool Loaded { get; private set; }

		protected override object GetCallback() => callback;

		/// <summary>
		/// Marks the control loaded
		/// </summary>
		protected virtual void OnLoad(EventArgs e)
		{
			Loaded = true;
		}

		/// <summary>
		/// Callback class, implementing <see cref="ICallback"/>.
		/// </summary>
		protected class Callback : ICallback
		{
			public void OnLoad(Control widget, EventArgs e)
			{
				using (widget.Platform.Context)
					widget.OnLoad(e);
			}
		}
	}
}
