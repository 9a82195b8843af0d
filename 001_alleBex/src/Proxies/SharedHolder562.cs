/*
 * Returns true when the nullable StorageType holds a value, false when null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder562
    {
        internal static bool Call(ref StorageType? value) => value.HasValue;
    }
}
