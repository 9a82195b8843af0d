/*
 * Creates a new DataStorage element in the document; like any change to the document, this needs
 * an open transaction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class DataStorageFactory
    {
        internal static DataStorage Invoke(Document document) => DataStorage.Create(document);
    }
}
