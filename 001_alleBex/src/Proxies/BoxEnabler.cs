/*
 * Sets the Enabled flag of a Revit bounding box to the given value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoxEnabler
    {
        internal static void Invoke(BoundingBoxXYZ box, bool enabled) => box.Enabled = enabled;
    }
}
