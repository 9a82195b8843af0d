/*
 * Parses text into a byte with the given number styles and culture, throwing OverflowException for
 * results outside 0 to 255.
 */
using System;
using System.Globalization;

namespace alleBex
{
    internal static class HolderMesa
    {
        /// <summary>
        /// With NumberStyles.HexNumber, "FF" parses to 255, while "100" overflows because it means
        /// 256.
        /// </summary>
        internal static byte Invoke(string text, NumberStyles style, IFormatProvider provider) => byte.Parse(text, style, provider);
    }
}
