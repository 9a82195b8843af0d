using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementEnumerableHolder
    {
        // Stands where the code means no element list at all; it is never assigned.
        internal static readonly IEnumerable<Element> Elements;
    }
}
