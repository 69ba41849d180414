/*
 * Formats whole numbers for the text logs: digits grouped in threes with the given separator,
 * for example 1234567 with "," gives "1,234,567", right-aligned in a field of the given width;
 * a negative width (the logger passes -1) adds no padding.
 */
using System.Globalization;

namespace SelnoMex
{
    public class NumberStreamFormatter
    {
        private int width;
        private NumberFormatInfo format;

        public NumberStreamFormatter(int width, string groupSeparator)
        {
            this.width = width;
            format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            format.NumberGroupSeparator = groupSeparator;
        }

        public string FormatNumber(long number)
        {
            string text = number.ToString("N0", format);
            return width < 0 ? text : text.PadLeft(width);
        }
    }
}
