/*
 * Returns the title of a Revit document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder175
    {
        internal static string Invoke(Document document) => document.Title;
    }
}
