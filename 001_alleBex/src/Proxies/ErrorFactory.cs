/*
 * Builds an ArgumentException with the given message without throwing it.
 */
using System;

namespace alleBex
{
    internal static class ErrorFactory
    {
        internal static ArgumentException Create(string message) => new ArgumentException(message);
    }
}
