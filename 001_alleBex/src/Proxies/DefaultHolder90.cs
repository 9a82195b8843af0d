using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    /// <summary>
    /// The name of the storage record a schema's value is kept in: StorageHelpers.WriteValue names
    /// the record after the field, and every schema is made with its field name as documentation.
    /// </summary>
    internal static class DefaultHolder90
    {
        internal static string Call(Schema schema) => schema.Documentation;
    }
}
