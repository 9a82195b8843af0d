/*
 * Returns the runtime type handle of the Revit ModelText class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ModelTextTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ModelText).TypeHandle;
    }
}
