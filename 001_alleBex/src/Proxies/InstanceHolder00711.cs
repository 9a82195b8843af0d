/*
 * Tries to parse text as a date in the current culture; on failure it returns false and sets value
 * to DateTime.MinValue.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder00711
    {
        internal static bool Invoke(string text, ref DateTime value) => DateTime.TryParse(text, out value);
    }
}
