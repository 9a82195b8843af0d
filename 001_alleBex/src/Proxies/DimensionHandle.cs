/*
 * Gives the runtime type handle of Revit's Dimension class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(Dimension).TypeHandle;
    }
}
