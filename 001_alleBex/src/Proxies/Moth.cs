/*
 * Invokes the given schema builder delegate once with the supplied SchemaBuilder.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Moth
    {
        internal static void Call(StorageHelpers.SchemaBuilderAction method, SchemaBuilder schemaBuilder) => method(schemaBuilder);
    }
}
