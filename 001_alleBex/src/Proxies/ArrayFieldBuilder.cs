/*
 * Adds an array field with the given name and element type to an extensible storage schema builder
 * and returns the field's builder.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using System;

namespace alleBex
{
    internal static class ArrayFieldBuilder
    {
        internal static FieldBuilder Call(SchemaBuilder schemaBuilder, string fieldName, Type fieldType) => schemaBuilder.AddArrayField(fieldName, fieldType);
    }
}
