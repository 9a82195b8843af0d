/*
 * Creates a new, empty dictionary from string keys to element id sets. Call and Get behave
 * identically.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0096
    {
        internal static Dictionary<string, HashSet<ElementId>> Call() => new Dictionary<string, HashSet<ElementId>>();

        internal static Dictionary<string, HashSet<ElementId>> Get() => new Dictionary<string, HashSet<ElementId>>();
    }
}
