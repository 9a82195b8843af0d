/*
 * Tells whether the given Revit document is workshared.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder48
    {
        internal static bool Invoke(Document document) => document.IsWorkshared;
    }
}
