/*
 * Both methods return the Element held by the given wrapper; a null wrapper throws.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementLookup
    {
        internal static Element Call(ElementWrapper wrapper) => wrapper.Element;

        internal static Element Invoke(ElementWrapper wrapper) => wrapper.Element;
    }
}
