/*
 * Copies the outer list into a new array; the inner element arrays are shared, not copied.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder09
    {
        internal static Element[][] Call(List<Element[]> groups) => groups.ToArray();
    }
}
