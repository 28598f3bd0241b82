/*
 * Holds print data as plain settable properties, with no validation: resolution, printable area
 * size, and printer and page format names.
 */
namespace Eto.Forms
{
    public class MorePrintSettings
    {
        public double ResolutionX { get; set; }
        public double ResolutionY { get; set; }
        /// <summary>
        /// Starts at 1, while the other numbers start at 0.
        /// </summary>
        public double ResolutionFactor { get; set; } = 1;
        public double PrintableAreaWidth { get; set; }
        public double PrintableAreaHeight { get; set; }

        public string PrinterName { get; set; }
        public string PageFormatName { get; set; }

        /// <summary>
        /// A null name formats as empty text, so the result can be a single space.
        /// </summary>
        public override string ToString() => $"{PrinterName} {PageFormatName}";
    }
}
