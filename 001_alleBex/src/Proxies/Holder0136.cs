/*
 * Creates an ArgumentNullException naming the given parameter but does not throw it; the caller
 * has to throw it.
 */
using System;

namespace alleBex
{
    internal static class Holder0136
    {
        internal static ArgumentNullException CreateArgumentNullException(string parameterName) => new ArgumentNullException(parameterName);
    }
}
