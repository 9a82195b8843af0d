/*
 * Creates a NotSupportedException carrying the given message without throwing it.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder1083
    {
        internal static NotSupportedException Invoke(string message) => new NotSupportedException(message);
    }
}
