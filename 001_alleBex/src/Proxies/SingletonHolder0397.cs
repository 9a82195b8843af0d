/*
 * Sets the schema name on an extensible storage SchemaBuilder and returns the builder that the
 * call yields.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SingletonHolder0397
    {
        internal static SchemaBuilder Call(SchemaBuilder schemaBuilder, string schemaName) => schemaBuilder.SetSchemaName(schemaName);
    }
}
