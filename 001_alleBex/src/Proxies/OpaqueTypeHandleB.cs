/*
 * Returns the runtime type handle of FlagCommandAvailability.
 */
using System;

namespace alleBex
{
    internal static class OpaqueTypeHandleB
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FlagCommandAvailability).TypeHandle;
    }
}
