/*
 * Sets the wrapper's Link to the given Revit link instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder0132
    {
        internal static void Invoke(LinkedElementWrapper wrapper, RevitLinkInstance link) => wrapper.Link = link;
    }
}
