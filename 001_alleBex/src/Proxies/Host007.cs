/*
 * Adds a map field named fieldName, with the given key and value types, to a Revit SchemaBuilder
 * and returns its FieldBuilder for further setup.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Host007
    {
        internal static FieldBuilder Call(SchemaBuilder schemaBuilder, string fieldName, Type keyType, Type valueType) => schemaBuilder.AddMapField(fieldName, keyType, valueType);
    }
}
