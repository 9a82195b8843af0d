/*
 * Finds a parameter on an element by its name; LookupParameter returns null when no parameter
 * matches.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder010
    {
        internal static Parameter Call(Element element, string name) => element.LookupParameter(name);
    }
}
