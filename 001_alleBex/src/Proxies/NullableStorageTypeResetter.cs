/*
 * Clears the caller's nullable Revit storage type to null through ref.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullableStorageTypeResetter
    {
        internal static void Reset(ref StorageType? value) => value = null;
    }
}
