/*
 * Adds a simple field with the given name and type to the schema builder and returns its
 * FieldBuilder.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Footnote
    {
        internal static FieldBuilder Call(SchemaBuilder schemaBuilder, string fieldName, Type fieldType) => schemaBuilder.AddSimpleField(fieldName, fieldType);
    }
}
