/*
 * Tests whether text starts with a value under the given comparison rule.
 */
using System;

namespace alleBex
{
    internal static class ListStore
    {
        internal static bool Invoke(string text, string value, StringComparison comparison) => text.StartsWith(value, comparison);
    }
}
