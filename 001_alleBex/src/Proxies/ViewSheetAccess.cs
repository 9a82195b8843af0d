/*
 * Returns the runtime type handle of Revit's ViewSheet class.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSheetAccess
    {
        internal static RuntimeTypeHandle GetViewSheetHandle() => typeof(ViewSheet).TypeHandle;
    }
}
