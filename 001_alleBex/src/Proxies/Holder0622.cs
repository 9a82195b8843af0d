/*
 * Looks up a field by name in an extensible storage schema.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Holder0622
    {
        internal static Field Call(Schema schema, string fieldName) => schema.GetField(fieldName);
    }
}
