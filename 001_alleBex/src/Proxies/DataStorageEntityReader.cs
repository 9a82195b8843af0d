/*
 * Reads the entity of the given schema from a data storage element; Revit gives an invalid entity
 * when none is stored.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class DataStorageEntityReader
    {
        internal static Entity Call(DataStorage dataStorage, Schema schema) => dataStorage.GetEntity(schema);
    }
}
