/*
 * Reads the storage type out of a nullable value; a nullable with no value throws
 * InvalidOperationException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DataSourceAdapter
    {
        internal static StorageType Call(ref StorageType? value) => value.Value;
    }
}
