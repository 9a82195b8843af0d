using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A planar patch of insulated segments with its plane, center and UV bounds.
    /// </summary>
    internal sealed record PlanarPatch(InsulatedSegment[] Elements, Plane Plane, UV Center, BoundingBoxUV Bounds)
    {
        /// <summary>
        /// Gets the width of the bounding box.
        /// </summary>
        public double Width { get; } = RevitExtensions2.GetProfileDimension(Bounds);

        /// <summary>
        /// Gets the height of the bounding box.
        /// </summary>
        public double Height { get; } = RevitExtensions2.GetSpan(Bounds);

        /// <summary>
        /// Gets the lower UV point on the vertical center line.
        /// </summary>
        public UV LowerCorner => Center - new UV(0.0, Height / 2.0);

        /// <summary>
        /// Converts the lower UV point to 3D coordinates using the plane.
        /// </summary>
        public XYZ LowerCornerPoint => RevitExtensions2.EvaluateUV(Plane, LowerCorner);

        /// <summary>
        /// Gets the upper UV point on the vertical center line.
        /// </summary>
        public UV UpperCorner => Center + new UV(0.0, Height / 2.0);

        /// <summary>
        /// Converts the upper UV point to 3D coordinates using the plane.
        /// </summary>
        public XYZ UpperCornerPoint => RevitExtensions2.EvaluateUV(Plane, UpperCorner);
    }
}
