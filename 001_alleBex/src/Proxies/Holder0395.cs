/*
 * Returns the Element of an opaque collection. Call, Get and Invoke make the identical read and
 * are interchangeable.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0395
    {
        internal static Element Call(OpaqueCollection collection) => collection.Element;

        internal static Element Get(OpaqueCollection collection) => collection.Element;

        internal static Element Invoke(OpaqueCollection collection) => collection.Element;
    }
}
