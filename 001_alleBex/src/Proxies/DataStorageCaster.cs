/*
 * Returns the element as a DataStorage, or null when it is null or of another type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class DataStorageCaster
    {
        internal static DataStorage AsDataStorage(Element element) => element as DataStorage;
    }
}
