/*
 * Returns the runtime type handle of Revit's Level class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(Level).TypeHandle;
    }
}
