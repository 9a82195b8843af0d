/*
 * Returns an element's Name. Call, Get, Invoke and GetName share one body and give identical
 * results for the same element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder046
    {
        internal static string Call(Element element) => element.Name;

        internal static string Get(Element element) => element.Name;

        internal static string Invoke(Element element) => element.Name;

        internal static string GetName(Element element) => element.Name;
    }
}
