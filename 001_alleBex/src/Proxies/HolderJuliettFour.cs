/*
 * Creates an empty dictionary mapping Revit ExportUnit values to strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class HolderJuliettFour
    {
        internal static Dictionary<ExportUnit, string> Get() => new Dictionary<ExportUnit, string>();
    }
}
