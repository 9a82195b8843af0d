/*
 * Returns the runtime type handle of Revit's FamilyInstance class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FamilyInstance).TypeHandle;
    }
}
