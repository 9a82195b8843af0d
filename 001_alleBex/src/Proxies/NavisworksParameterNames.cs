/*
 * Creates a new, empty dictionary from NavisworksParameters values to strings on every call, so no
 * state is shared between calls.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class NavisworksParameterNames
    {
        internal static Dictionary<NavisworksParameters, string> Get() => new Dictionary<NavisworksParameters, string>();
    }
}
