/*
 * Reads an element's UniqueId, a string that, unlike the numeric element id, stays stable across
 * sessions. The three methods are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1189
    {
        internal static string Invoke(Element element) => element.UniqueId;

        internal static string Apply(Element element) => element.UniqueId;

        internal static string GetUniqueId(Element element) => element.UniqueId;
    }
}
