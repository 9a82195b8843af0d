/*
 * Builds an InvalidOperationException carrying the message but does not throw it; the caller must
 * throw it. Invoke, Call and Create are identical.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder10215
    {
        internal static InvalidOperationException Invoke(string message) => new InvalidOperationException(message);

        internal static InvalidOperationException Call(string message) => new InvalidOperationException(message);

        internal static InvalidOperationException Create(string message) => new InvalidOperationException(message);
    }
}
