/*
 * Returns the runtime type handle of string, which TypeResolver can turn back into a Type.
 */
using System;

namespace alleBex
{
    internal static class StringTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(string).TypeHandle;
    }
}
