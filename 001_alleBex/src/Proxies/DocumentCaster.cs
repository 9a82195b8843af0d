/*
 * Casts to Document directly: another type throws InvalidCastException, while null passes through
 * as null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentCaster
    {
        internal static Document Cast(object value) => (Document)value;
    }
}
