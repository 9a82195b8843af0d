/*
 * Returns the runtime type handle for System.Object.
 */
using System;

namespace alleBex
{
    internal static class GenericRecordHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(object).TypeHandle;
    }
}
