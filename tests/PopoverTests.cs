/*
 * Tests a popover on StandInPlatform: one test checks that setting Content moves the control's
 * Parent and the child list, the other that Show checks its anchor and that Shown and Closed fire
 * in order.
 */
using System;
using System.Linq;
using Eto.Forms;
using StandIn;
using Xunit;

namespace Tests
{
	public class PopoverTests
	{
		private readonly StandInPlatform platform = new StandInPlatform();

		[Fact]
		public void ContentKeepsParentLinksAndIsTheOnlyChild()
		{
			using (platform.Context)
			{
				var popover = new Popover();
				var other = new Popover();
				var first = new Control();
				var second = new Control();
				Assert.Empty(((IBindableWidgetContainer)popover).Children);
				popover.Content = first;
				Assert.Same(popover, first.Parent);
				Assert.Equal(new[] { first }, ((IBindableWidgetContainer)popover).Children.ToArray());
				popover.Content = second;
				Assert.Null(first.Parent);
				other.Content = second;
				popover.Content = null;
				// After second moves to other, clearing popover's Content must leave second's
				// Parent as other, not null.
				Assert.Same(other, second.Parent);
			}
		}

		[Fact]
		public void ShowAndCloseRaiseEventsOnALoadedAnchor()
		{
			using (platform.Context)
			{
				var popover = new Popover { Behavior = PopoverBehavior.ApplicationDefined };
				var anchor = new Control();
				var events = "";
				// This handler is subscribed and then unsubscribed, so its text must not show up
				// in events.
				EventHandler<EventArgs> removed = (sender, e) => events += "removed ";
				popover.Shown += removed;
				popover.Shown += (sender, e) => events += "shown ";
				popover.Closed += (sender, e) => events += "closed";
				popover.Shown -= removed;
				Assert.Throws<ArgumentNullException>(() => popover.Show(null));
				// Showing before the anchor is loaded throws; platform.Show loads it.
				Assert.Throws<InvalidOperationException>(() => popover.Show(anchor));
				platform.Show(anchor);
				popover.Show(anchor);
				Assert.True(popover.IsOpen);
				popover.Close();
				Assert.False(popover.IsOpen);
				Assert.Equal("shown closed", events);
				Assert.Equal(PopoverBehavior.ApplicationDefined, popover.Behavior);
			}
		}
	}
}
