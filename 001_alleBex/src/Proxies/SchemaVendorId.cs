/*
 * Sets the schema builder's documentation text and returns the builder for further chained calls.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SchemaVendorId
    {
        internal static SchemaBuilder Call(SchemaBuilder schemaBuilder, string documentation) => schemaBuilder.SetDocumentation(documentation);
    }
}
