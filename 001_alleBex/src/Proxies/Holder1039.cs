/*
 * Parses text as a double with the given styles and culture and reports success; on failure, value
 * is set to zero.
 */
using System;
using System.Globalization;

namespace alleBex
{
    internal static class Holder1039
    {
        internal static bool Call(string text, NumberStyles styles, IFormatProvider provider, ref double value) => double.TryParse(text, styles, provider, out value);
    }
}
