/*
 * Returns a new, empty dictionary from ACAObjectPreference values to names, a fresh instance on
 * each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class AcaObjectPreferenceNames
    {
        internal static Dictionary<ACAObjectPreference, string> Get() => new Dictionary<ACAObjectPreference, string>();
    }
}
