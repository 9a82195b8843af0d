/*
 * Both methods build an InvalidOperationException carrying message but do not throw it. Callers
 * must throw the returned object themselves.
 */
using System;

namespace alleBex
{
    internal static class SharedHolder12
    {
        internal static Exception Call(string message) => new InvalidOperationException(message);

        internal static Exception CreateException(string message) => new InvalidOperationException(message);
    }
}
