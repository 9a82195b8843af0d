/*
 * Returns the Curve held by an opaque collection, unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0718
    {
        internal static Curve Invoke(OpaqueCollection collection) => collection.Curve;
    }
}
