/*
 * Bundles one sleeve's placement segment with three buffer values and three calculated dimensions
 * into an immutable value. Values enter only through the seven-argument constructor. Deconstruct
 * returns them in the same parameter order, so positional construction and deconstruction
 * round-trip. Only Placement can be replaced afterwards, through its init accessor, for example in
 * a with-expression that keeps the other six values.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal readonly struct SleeveGeometry
    {
        private readonly LineSegment placement;

        /// <summary>
        /// The fields are declared length first, but the constructor and Deconstruct take width
        /// before length, so positional callers must follow the parameter order rather than this
        /// one.
        /// </summary>
        private readonly double lengthBuffer;

        private readonly double widthBuffer;

        private readonly double heightBuffer;

        /// <summary>
        /// Width, depth and radius are stored exactly as passed in; nothing here derives them from
        /// the buffers.
        /// </summary>
        private readonly double calculatedWidth;

        private readonly double calculatedDepth;

        private readonly double calculatedRadius;

        /// <summary>
        /// This is the only property with a setter, and the setter is init-only; the other six
        /// values are fixed once the constructor has run.
        /// </summary>
        public LineSegment Placement
        {
            get
            {
                return placement;
            }
            init
            {
                placement = value;
            }
        }

        public double LengthBuffer
        {
            get
            {
                return lengthBuffer;
            }
        }

        public double WidthBuffer
        {
            get
            {
                return widthBuffer;
            }
        }

        public double HeightBuffer
        {
            get
            {
                return heightBuffer;
            }
        }

        public double CalculatedWidth
        {
            get
            {
                return calculatedWidth;
            }
        }

        public double CalculatedDepth
        {
            get
            {
                return calculatedDepth;
            }
        }

        public double CalculatedRadius
        {
            get
            {
                return calculatedRadius;
            }
        }

        /// <summary>
        /// A default(SleeveGeometry) skips this constructor and leaves all six doubles at zero and
        /// Placement at its default.
        /// </summary>
        public SleeveGeometry(LineSegment placement, double widthBuffer, double lengthBuffer, double heightBuffer, double calculatedWidth, double calculatedDepth, double calculatedRadius)
        {
            LineSegment placementValue = placement;
            double widthValue = widthBuffer;
            double lengthValue = lengthBuffer;
            double heightValue = heightBuffer;
            double widthResult = calculatedWidth;
            double depthResult = calculatedDepth;
            double radiusResult = calculatedRadius;

            this.placement = placementValue;
            this.widthBuffer = widthValue;
            this.lengthBuffer = lengthValue;
            this.heightBuffer = heightValue;
            this.calculatedWidth = widthResult;
            this.calculatedDepth = depthResult;
            this.calculatedRadius = radiusResult;
        }

        /// <summary>
        /// This supports var (p, w, l, h, cw, cd, cr) = geometry; because the outputs follow the
        /// constructor's order, new SleeveGeometry(p, w, l, h, cw, cd, cr) rebuilds the same
        /// values.
        /// </summary>
        public void Deconstruct(out LineSegment placement, out double widthBuffer, out double lengthBuffer, out double heightBuffer, out double calculatedWidth, out double calculatedDepth, out double calculatedRadius)
        {
            LineSegment placementValue = this.placement;
            double lengthValue = this.lengthBuffer;
            double widthValue = this.widthBuffer;
            double heightValue = this.heightBuffer;
            double widthResult = this.calculatedWidth;
            double depthResult = this.calculatedDepth;
            double radiusResult = this.calculatedRadius;

            placement = placementValue;
            widthBuffer = widthValue;
            lengthBuffer = lengthValue;
            heightBuffer = heightValue;
            calculatedWidth = widthResult;
            calculatedDepth = depthResult;
            calculatedRadius = radiusResult;
        }
    }
}
