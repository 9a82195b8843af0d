/*
 * Returns the runtime type handle of the IStatusProvider interface.
 */
using System;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class OpaqueTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(IStatusProvider).TypeHandle;
    }
}
