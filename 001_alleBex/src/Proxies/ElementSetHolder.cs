/*
 * Each read of Set builds a new empty ElementSet, so no two callers share one.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementSetHolder
    {
        internal static ElementSet Set => new ElementSet();
    }
}
