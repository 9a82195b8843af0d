/*
 * Returns the Revit document that the updater data refers to.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder28
    {
        internal static Document Invoke(UpdaterData data) => data.GetDocument();
    }
}
