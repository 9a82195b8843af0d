/*
 * Returns a reference's linked element id, which is invalid when the reference is not into a link.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NuCell
    {
        internal static ElementId Invoke(Reference reference) => reference.LinkedElementId;
    }
}
