/*
 * Treats a connected part as a band with a start point taken from its connector and a half height
 * derived from its duct size, plus an optional link instance. Overlaps computes an elevation for
 * each band: the start Z, minus the half height, minus an adjustment. It then compares the two
 * elevations within a tolerance taken from the band whose elevation is lower.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ElementBand : ConnectedPart
    {
        private readonly XYZ _startOrigin;
        private readonly double _halfHeight;

        private readonly RevitLinkInstance _host;

        public ElementBand(Element element, RevitLinkInstance host = null) : base(element)
        {
            _host = host;

            var duct = this.GetDuct();
            // Without a duct, the height falls back to a fixed resource value instead of a
            // measured size.
            double height = (duct is null ? ResourceData.ReadDouble(23732) : RevitExtensions2.GetSizeValueWithFallback(duct, ResourceData.ReadInt32(23740) != 0, ResourceData.ReadInt32(23744) != 0, ResourceData.ReadDouble(23748), ResourceData.ReadInt32(23756) != 0));
            _halfHeight = height / ResourceData.ReadDouble(23760);
            var connector = this.GetConnector();
            // With no connector, the start origin is PointRegistry.NoPoint, and Overlaps later
            // reads its Z unchanged.
            _startOrigin = ((connector != null) ? connector.Origin : PointRegistry.NoPoint);
        }

        public XYZ StartOrigin => _startOrigin;
        public double HalfHeight => _halfHeight;

        public RevitLinkInstance Host => _host;

        public bool Overlaps(ElementBand otherBand, bool includeTransform = false)
        {
            // If this band's traverse direction is parallel to Z within a tolerance, the
            // elevations are not compared and a fixed resource flag alone decides the result.
            if (RevitExtensions2.IsParallelWithin(this.TraverseDirection, XYZ.BasisZ, ResourceData.ReadDouble(23704)))
            {
                return ResourceData.ReadInt32(23712) != 0;
            }

            double height = Measure(this, out double adjustment);
            double otherHeight = Measure(otherBand, out double otherAdjustment);
            // The tolerance is the lower band's half height plus its adjustment, scaled by a
            // resource factor, so a smaller lower band gives a tighter match.
            var heightDifference = (height < otherHeight ? HalfHeight + adjustment : otherBand.HalfHeight + otherAdjustment) * ResourceData.ReadDouble(23716);

            return NumericExtensions.IsAlmostEqual(height, otherHeight, heightDifference);

            double Measure(ElementBand band, out double bandAdjustment)
            {
                // includeTransform switches the adjustment from a fixed resource value to the size
                // value of the band's own duct.
                bandAdjustment = includeTransform ? RevitExtensions2.GetSizeValue(band.GetDuct()) : ResourceData.ReadDouble(23724);
                return band.StartOrigin.Z - band.HalfHeight - bandAdjustment;
            }
        }
    }
}
