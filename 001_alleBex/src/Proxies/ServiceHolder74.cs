/*
 * All three methods return the element's built-in parameter through get_Parameter. They behave
 * identically. The result is null when the element has no such parameter, so callers must check it
 * before use.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder74
    {
        internal static Parameter Invoke(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);

        internal static Parameter Call(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);

        internal static Parameter GetParameter(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);
    }
}
