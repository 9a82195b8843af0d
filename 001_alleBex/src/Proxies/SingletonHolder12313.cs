/*
 * Tells whether a Revit element reference can still be used; the check turns false once the
 * element is deleted or its document is closed. The four methods are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder12313
    {
        internal static bool Invoke(Element element) => element.IsValidObject;

        internal static bool Call(Element element) => element.IsValidObject;

        internal static bool Get(Element element) => element.IsValidObject;

        internal static bool IsValid(Element element) => element.IsValidObject;
    }
}
