/*
 * Casts a value to a two-level string-keyed dictionary of element id sets, or returns null when
 * the value is not of that type.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NestedDictionaryCasts
    {
        internal static Dictionary<string, Dictionary<string, HashSet<ElementId>>> AsNestedDictionary(object value) => value as Dictionary<string, Dictionary<string, HashSet<ElementId>>>;
    }
}
