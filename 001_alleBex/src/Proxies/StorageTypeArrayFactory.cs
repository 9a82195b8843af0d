/*
 * Allocates a StorageType array of the given length; a negative length throws.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StorageTypeArrayFactory
    {
        internal static StorageType[] CreateArray(int length) => new StorageType[length];
    }
}
