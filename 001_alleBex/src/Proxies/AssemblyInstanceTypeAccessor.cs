/*
 * Returns the runtime type handle of Revit's AssemblyInstance type.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyInstanceTypeAccessor
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(AssemblyInstance).TypeHandle;
    }
}
