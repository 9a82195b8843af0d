/*
 * Builds exceptions without throwing them: NotSupported and Create each give a new
 * NotSupportedException with no message, and Invoke gives an InvalidOperationException with the
 * given message.
 */
using System;

namespace alleBex
{
    internal static class ExceptionFactory
    {
        internal static NotSupportedException NotSupported() => new NotSupportedException();

        internal static NotSupportedException Create() => new NotSupportedException();

        internal static InvalidOperationException Invoke(string message) => new InvalidOperationException(message);
    }
}
