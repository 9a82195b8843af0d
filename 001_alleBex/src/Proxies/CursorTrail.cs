/*
 * Creates a new empty dictionary from assembly detail view orientation to text on each call, so
 * callers never share one.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class CursorTrail
    {
        internal static Dictionary<AssemblyDetailViewOrientation, string> Get() => new Dictionary<AssemblyDetailViewOrientation, string>();
    }
}
