/*
 * Sets the read access level on a schema builder and returns the builder, so calls can be chained.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SchemaReadAccess
    {
        internal static SchemaBuilder Call(SchemaBuilder schemaBuilder, AccessLevel accessLevel) => schemaBuilder.SetReadAccessLevel(accessLevel);
    }
}
