/*
 * Gives the runtime type handle of double.
 */
using System;

namespace alleBex
{
    internal static class DoubleTypeProvider
    {
        internal static RuntimeTypeHandle GetDoubleTypeHandle() => typeof(double).TypeHandle;
    }
}
