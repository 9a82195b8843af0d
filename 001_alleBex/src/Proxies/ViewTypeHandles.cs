/*
 * Returns the runtime type handle of Revit's View class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewTypeHandles
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(View).TypeHandle;
    }
}
