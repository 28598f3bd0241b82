/*
 * Checks that print settings read as printer and page format names joined by a space, with
 * resolution factor one.
 */
using Eto.Forms;
using Xunit;

namespace Tests
{
	public class MorePrintSettingsTests
	{
		[Fact]
		public void DescribesPrinterAndPageFormatWithFactorOne()
		{
			var settings = new MorePrintSettings { PrinterName = "Office", PageFormatName = "A4" };
			Assert.Equal("Office A4", settings.ToString());
			Assert.Equal(1, settings.ResolutionFactor);
		}
	}
}
