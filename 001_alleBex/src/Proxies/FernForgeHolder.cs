/*
 * Calls a handler with a text and a caption and returns its bool answer.
 */
using System;

namespace alleBex
{
    internal static class FernForgeHolder
    {
        internal static bool Apply(Func<string, string, bool> handler, string text, string caption) => handler(text, caption);
    }
}
