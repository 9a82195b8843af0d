/*
 * Casts an element to RevitLinkInstance, returning null when the element is another type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RevitLinkInstanceCaster
    {
        internal static RevitLinkInstance AsRevitLinkInstance(Element element) => element as RevitLinkInstance;
    }
}
