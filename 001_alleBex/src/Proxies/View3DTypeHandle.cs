/*
 * Returns the runtime type handle of Revit's View3D class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class View3DTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(View3D).TypeHandle;
    }
}
