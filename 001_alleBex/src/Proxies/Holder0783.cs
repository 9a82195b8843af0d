/*
 * Builds, without throwing, an ArgumentOutOfRangeException naming the offending parameter.
 */
using System;

namespace alleBex
{
    internal static class Holder0783
    {
        internal static ArgumentOutOfRangeException Create(string parameterName) => new ArgumentOutOfRangeException(parameterName);
    }
}
