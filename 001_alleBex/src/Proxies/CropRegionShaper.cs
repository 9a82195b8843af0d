using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CropRegionShaper
    {
        // Turns the crop region about the axis by the angle, which turns the view's crop with it.
        internal static void ApplyTitleLine(Element cropRegion, Line axis, double angle) => ElementTransformUtils.RotateElement(cropRegion.Document, cropRegion.Id, axis, angle);
    }
}
