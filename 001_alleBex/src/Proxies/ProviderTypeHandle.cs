/*
 * Returns the runtime type handle of DefaultCommandAvailability.
 */
using System;

namespace alleBex
{
    internal static class ProviderTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(DefaultCommandAvailability).TypeHandle;
    }
}
