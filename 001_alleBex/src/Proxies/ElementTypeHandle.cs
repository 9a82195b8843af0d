/*
 * Returns the runtime type handle of Revit's Element class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(Element).TypeHandle;
    }
}
