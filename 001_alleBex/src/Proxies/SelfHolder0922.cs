/*
 * Creates a new, empty string-to-string dictionary whose keys are compared ordinally and
 * case-sensitively.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SelfHolder0922
    {
        internal static Dictionary<string, string> Get() => new Dictionary<string, string>();
    }
}
