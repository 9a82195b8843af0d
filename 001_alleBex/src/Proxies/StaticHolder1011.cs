/*
 * Creates an InvalidOperationException with the given message without throwing it.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder1011
    {
        internal static InvalidOperationException Invoke(string message) => new InvalidOperationException(message);
    }
}
