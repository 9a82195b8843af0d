/*
 * Sets the write access level on a schema builder and returns the builder for chaining.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SchemaWriteAccess
    {
        internal static SchemaBuilder Call(SchemaBuilder schemaBuilder, AccessLevel accessLevel) => schemaBuilder.SetWriteAccessLevel(accessLevel);
    }
}
