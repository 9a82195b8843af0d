/*
 * Returns the Revit document held by a view placement result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0546
    {
        internal static Document Invoke(ViewPlacementResult result) => result.Document;
    }
}
