/*
 * Loads an anchor control, opens and closes a popover beside it while printing its events and open
 * state, then prints a print settings object.
 */
using System;
using Eto.Forms;
using StandIn;

var platform = new StandInPlatform();
// Widgets made inside this block take this platform.
using (platform.Context)
{
	var anchor = new Control();
	platform.Show(anchor);
	var popover = new Popover { Content = new Control() };
	popover.Shown += (sender, e) => Console.WriteLine("Shown");
	popover.Closed += (sender, e) => Console.WriteLine("Closed");
	popover.Show(anchor, PopoverPosition.Right);
	Console.WriteLine($"IsOpen: {popover.IsOpen}");
	popover.Close();
	Console.WriteLine($"IsOpen: {popover.IsOpen}");
	Console.WriteLine(new MorePrintSettings { PrinterName = "Office", PageFormatName = "A4" });
}
