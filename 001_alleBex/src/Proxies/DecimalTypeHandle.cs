/*
 * Gives the runtime type handle of decimal.
 */
using System;

namespace alleBex
{
    internal static class DecimalTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(decimal).TypeHandle;
    }
}
