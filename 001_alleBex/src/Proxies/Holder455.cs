/*
 * Returns the planar faces held in the element wrapper's Faces array.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder455
    {
        internal static PlanarFace[] Invoke(ElementWrapper wrapper) => wrapper.Faces;
    }
}
