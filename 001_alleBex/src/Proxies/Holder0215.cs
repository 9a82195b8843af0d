/*
 * Creates a new, empty dictionary keyed by fabrication LineScaling values, with string values.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Holder0215
    {
        internal static Dictionary<LineScaling, string> Get() => new Dictionary<LineScaling, string>();
    }
}
