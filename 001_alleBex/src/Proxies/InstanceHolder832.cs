/*
 * Returns the FullWidth value of an opaque collection, as stored.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder832
    {
        internal static double Call(OpaqueCollection collection) => collection.FullWidth;
    }
}
