/*
 * Creates a new, empty dictionary that maps strings to sequences of Revit elements.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0336
    {
        internal static Dictionary<string, IEnumerable<Element>> Invoke() => new Dictionary<string, IEnumerable<Element>>();
    }
}
