/*
 * Shows a content control in a popup placed next to a loaded control, while a platform handler
 * does all the display work; this class only checks arguments and passes calls on. The Content
 * setter keeps the parent links consistent before it hands the control to the handler, and the
 * container's child list exposes that same content for binding. The handler reports opening and
 * closing through the single shared Callback, which raises the Shown and Closed events inside the
 * platform context. Event subscriptions are stored in the widget's Properties under the ShownEvent
 * and ClosedEvent keys.
 */
using System;
using Eto.Drawing;

namespace Eto.Forms
{
	/// <summary>
	/// Popover control
	/// </summary>
	/// <remarks>
	/// Provides propery and events for the <see cref="Popover"/> control.
	/// </remarks>
	[Handler(typeof(IHandler))]
	[ContentProperty("Content")]
	public class Popover : BindableWidget, IBindableWidgetContainer
	{
		/// <summary>
		/// Callback holds no state, so one static instance serves every popover.
		/// </summary>
		private static readonly object callback = new Callback();

		/// <summary>
		/// Triggered when the popover is shown
		/// </summary>
		public const string ShownEvent = "Popover.Shown";

		/// <summary>
		/// Triggered when the popover is closed
		/// </summary>
		public const string ClosedEvent = "Popover.Closed";

		/// <summary>
		/// Callback interface for the <see cref="Popover"/> class
		/// </summary>
		public interface ICallback : Widget.ICallback
		{
			/// <summary>
			/// Raises the <see cref="Popover.Shown"/> event.
			/// </summary>
			/// <param name="widget">Widget.</param>
			/// <param name="e">Event args.</param>
			void OnShown(Popover widget, EventArgs e);
			
			/// <summary>
			/// Raises the <see cref="Popover.Closed"/> event.
			/// </summary>
			/// <param name="widget">Widget.</param>
			/// <param name="e">Event args.</param>
			void OnClosed(Popover widget, EventArgs e);
		}

		/// <summary>
		/// Handler interface for the <see cref="Popover"/> class
		/// </summary>
		public new interface IHandler : Widget.IHandler
		{
			Control Content { get; set; }
			PopoverBehavior Behavior { get; set; }
			bool IsOpen { get; }
			void Show(Control relativeTo, RectangleF? rectangle, PopoverPosition position);
			void Close();
		}

		private IHandler Handler
		{
			// The cast throws InvalidCastException if the platform handler does not implement this
			// IHandler.
			get { return (IHandler)base.Handler; }
		}

		protected override object GetCallback() => callback;
		/// <summary>
		/// Callback class, implementing <see cref="ICallback"/> and associated functionality.
		/// </summary>
		protected new class Callback : ICallback
		{
			/// <summary>
			/// Raises the <see cref="Popover.Shown"/> event.
			/// </summary>
			/// <param name="widget">Widget.</param>
			/// <param name="e">Event args.</param>
			public void OnShown(Popover widget, EventArgs e)
			{
				// The platform context is entered for the duration of the event and disposed
				// afterwards, even if a subscriber throws.
				using (widget.Platform.Context)
					widget.OnShown(e);
			}

			/// <summary>
			/// Raises the <see cref="Popover.Closed"/> event.
			/// </summary>
			/// <param name="widget">Widget.</param>
			/// <param name="e">Event args.</param>
			public void OnClosed(Popover widget, EventArgs e)
			{
				using (widget.Platform.Context)
					widget.OnClosed(e);
			}
		}

		public Control Content
		{
			get { return Handler.Content; }
			set
			{
				// Assigning the current instance again returns early, so its parent is neither
				// cleared nor reset.
				var content = Handler.Content;
				if (content == value)
					return;

				// The old content is detached only if it still belongs to this popover, so a
				// control moved into another container keeps its new parent.
				if (content != null && content.Parent == this)
					content.Parent = null;
				
				// Parent is set before the handler receives the control.
				if (value != null)
					value.Parent = this;
				
				Handler.Content = value;
			}
		}
		
		System.Collections.Generic.IEnumerable<BindableWidget> IBindableWidgetContainer.Children
		{
			get
			{
				// Yields at most one child and nothing when no content is set.
				var content = Content;
				if (content != null)
					yield return content;
			} 
		}

		public PopoverBehavior Behavior
		{
			get => Handler.Behavior;
			set => Handler.Behavior = value;
		}

		public bool IsOpen => Handler.IsOpen;

		public void Show(Control relativeTo, PopoverPosition position = PopoverPosition.Bottom)
		{
			// Passes a null rectangle, so no sub-area of relativeTo is given to the handler.
			Show(relativeTo, null, position); 
		}

		public void Show(Control relativeTo, RectangleF? rectangle, PopoverPosition position = PopoverPosition.Bottom)
		{
			if (relativeTo == null)
				throw new ArgumentNullException(nameof(relativeTo));
			// The anchor must already be loaded; an unloaded control throws before the handler is
			// reached.
			if (!relativeTo.Loaded)
				throw new InvalidOperationException("The control to show the popover from must be shown in a window");
			Handler.Show(relativeTo, rectangle, position);
		}

		public void Close()
		{
			Handler.Close();
		}

		public event EventHandler<EventArgs> Shown
		{
			// Subscriptions are kept per event key in Properties rather than in a field.
			add { Properties.AddHandlerEvent(ShownEvent, value); }
			remove { Properties.RemoveEvent(ShownEvent, value); }
		}

		/// <summary>
		/// Raises the <see cref="Shown"/> event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnShown(EventArgs e)
		{
			Properties.TriggerEvent(ShownEvent, this, e);
		}

		public event EventHandler<EventArgs> Closed
		{
			add { Properties.AddHandlerEvent(ClosedEvent, value); }
			remove { Properties.RemoveEvent(ClosedEvent, value); }
		}

		/// <summary>
		/// Raises the <see cref="Closed"/> event
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected virtual void OnClosed(EventArgs e)
		{
			Properties.TriggerEvent(ClosedEvent, this, e);
		}
	}
}
