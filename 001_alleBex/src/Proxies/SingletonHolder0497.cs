/*
 * Returns the elements that a ClashTest exposes through its All property.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0497
    {
        internal static IEnumerable<Element> Invoke(ClashTest clashes) => clashes.All;
    }
}
