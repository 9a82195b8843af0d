/*
 * Finishes the schema builder and returns the schema it defined.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class InstanceHolder435
    {
        internal static Schema Call(SchemaBuilder schemaBuilder) => schemaBuilder.Finish();
    }
}
