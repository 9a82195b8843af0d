/*
 * Returns the runtime type handle of bool, which is the same handle on each call.
 */
using System;

namespace alleBex
{
    internal static class BoolTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(bool).TypeHandle;
    }
}
