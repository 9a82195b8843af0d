/*
 * Returns a Revit view's crop box as a bounding box.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder09510
    {
        internal static BoundingBoxXYZ Call(View view) => view.CropBox;
    }
}
