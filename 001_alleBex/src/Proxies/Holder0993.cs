/*
 * Builds a plain Exception with the given message, without throwing it.
 */
using System;

namespace alleBex
{
    internal static class Holder0993
    {
        internal static Exception Invoke(string message) => new Exception(message);
    }
}
