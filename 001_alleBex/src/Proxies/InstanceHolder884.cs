/*
 * Breaks up a Revit assembly instance and returns the element ids Revit reports.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder884
    {
        internal static ICollection<ElementId> Invoke(AssemblyInstance assembly) => assembly.Disassemble();
    }
}
