/*
 * Returns the runtime type handle of the IBatchableConfiguration interface.
 */
using System;

namespace alleBex
{
    internal static class LinkedTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(alleBex.Core.Revit.Settings.IBatchableConfiguration).TypeHandle;
    }
}
