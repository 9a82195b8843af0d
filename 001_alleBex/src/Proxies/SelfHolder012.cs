/*
 * Creates a new, empty dictionary mapping PropOverrideMode values to strings, separate on each
 * call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SelfHolder012
    {
        internal static Dictionary<PropOverrideMode, string> Get() => new Dictionary<PropOverrideMode, string>();
    }
}
