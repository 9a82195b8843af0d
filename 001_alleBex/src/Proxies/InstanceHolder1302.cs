/*
 * Creates an empty dictionary that maps one Revit element id to another.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1302
    {
        internal static Dictionary<ElementId, ElementId> Invoke() => new Dictionary<ElementId, ElementId>();
    }
}
