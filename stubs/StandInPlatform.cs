/*
 * Stand-in for a native platform, which draws nothing: its handlers keep the state that a real
 * platform would show and report through the widgets' callbacks as a real platform would.
 */
using System;
using Eto.Drawing;
using Eto.Forms;

namespace StandIn
{
	/// <summary>
	/// Platform that keeps state instead of drawing
	/// </summary>
	public class StandInPlatform : Platform
	{
		public StandInPlatform()
		{
			Add<Control.IHandler>(() => new ControlHandler());
			Add<Popover.IHandler>(() => new PopoverHandler());
		}

		/// <summary>
		/// Does a window's part: shows the control, which loads it.
		/// </summary>
		public void Show(Control control)
		{
			((ControlHandler)control.Handler).Load();
		}

		private class ControlHandler : Control.IHandler
		{
			private Control widget;
			private Control.ICallback callback;

			public void Initialize(Widget widget, object callback)
			{
				this.widget = (Control)widget;
				this.callback = (Control.ICallback)callback;
			}

			public void Load() => callback.OnLoad(widget, EventArgs.Empty);
		}

		private class PopoverHandler : Popover.IHandler
		{
			private Popover widget;
			private Popover.ICallback callback;

			public Control Content { get; set; }
			public PopoverBehavior Behavior { get; set; }
			public bool IsOpen { get; private set; }

			public void Initialize(Widget widget, object callback)
			{
				this.widget = (Popover)widget;
				this.callback = (Popover.ICallback)callback;
			}

			public void Show(Control relativeTo, RectangleF? rectangle, PopoverPosition position)
			{
				IsOpen = true;
				callback.OnShown(widget, EventArgs.Empty);
			}

			public void Close()
			{
				if (!IsOpen)
					return;
				IsOpen = false;
				callback.OnClosed(widget, EventArgs.Empty);
			}
		}
	}
}
