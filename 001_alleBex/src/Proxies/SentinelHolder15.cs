/*
 * Calls the given handler with the text as the first argument and the caption as the second.
 */
using System;

namespace alleBex
{
    internal static class SentinelHolder15
    {
        internal static void Apply(Action<string, string> handler, string text, string caption) => handler(text, caption);
    }
}
