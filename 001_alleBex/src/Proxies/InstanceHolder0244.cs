using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0244
    {
        /// <summary>
        /// Maps the box's local Min and Max coordinates into model coordinates.
        /// </summary>
        internal static Transform Call(BoundingBoxXYZ box) => box.Transform;
    }
}
