/*
 * Returns the document held by a planar face selection filter.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder035
    {
        internal static Document Invoke(PlanarFaceSelectCommand.PlanarFaceFilter filter) => filter.Document;
    }
}
