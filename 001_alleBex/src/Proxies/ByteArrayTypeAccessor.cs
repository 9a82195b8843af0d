/*
 * Returns the runtime type handle of the byte array type.
 */
using System;

namespace alleBex
{
    internal static class ByteArrayTypeAccessor
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(byte[]).TypeHandle;
    }
}
