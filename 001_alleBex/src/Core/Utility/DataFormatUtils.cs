using System;
using System.Globalization;

namespace alleBex.Core.Utility
{
    /// <summary>
    /// Reads numbers from stored text, culture-independently; missing text reads as zero.
    /// </summary>
    internal static class DataFormatUtils
    {
        internal static int ToInt(this string value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

        internal static double ToDouble(this string value) => Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }
}
