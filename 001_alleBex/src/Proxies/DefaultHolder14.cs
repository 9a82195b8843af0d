/*
 * Invokes an element event handler with the given sender and arguments; a null handler throws
 * NullReferenceException.
 */
using System;

namespace alleBex
{
    internal static class DefaultHolder14
    {
        internal static void Call(EventHandler<ElementEventArgs> handler, object sender, ElementEventArgs args) => handler(sender, args);
    }
}
