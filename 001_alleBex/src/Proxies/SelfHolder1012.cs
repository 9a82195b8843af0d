/*
 * Returns the Element that a ClashTest exposes through its Current property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1012
    {
        internal static Element Invoke(ClashTest clashes) => clashes.Current;
    }
}
