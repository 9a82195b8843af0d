/*
 * Returns the element at the index; an index outside the list fails.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PrismSlot
    {
        internal static Element Invoke(IList<Element> elements, int index) => elements[index];
    }
}
