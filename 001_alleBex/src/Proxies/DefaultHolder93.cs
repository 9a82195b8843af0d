/*
 * Reads the direction vector of an opaque collection.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder93
    {
        internal static XYZ Invoke(OpaqueCollection collection) => collection.Direction;
    }
}
