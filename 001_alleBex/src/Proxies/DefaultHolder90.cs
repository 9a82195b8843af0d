using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class DefaultHolder90
    {
        internal static string Call(Schema schema) => schema.SchemaName;
    }
}
