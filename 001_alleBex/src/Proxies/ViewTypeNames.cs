/*
 * Returns a new, empty dictionary that maps a view type to a name, on each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class ViewTypeNames
    {
        internal static Dictionary<ViewType, string> Get() => new Dictionary<ViewType, string>();
    }
}
