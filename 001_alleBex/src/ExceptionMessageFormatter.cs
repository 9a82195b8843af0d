using System;

namespace alleBex
{
    /// <summary>
    /// The text shown for a failure: the exception's message, or the messages of every exception
    /// an aggregate holds.
    /// </summary>
    internal static class ExceptionMessageFormatter
    {
        internal static string Format(Exception exception) => ApiClient.FlattenException(exception, true);
    }
}
