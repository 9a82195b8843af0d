using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Holds three lengths for BeamOffset.GetOffsetPoint: Stretch scales the direction passed to
    /// it, and Movement scales the offset line's direction.
    /// </summary>
    internal sealed class RodState
    {
        public double RodLength { get; set; }

        public double Stretch { get; set; }

        public double Movement { get; set; }

        /// <summary>
        /// Stores windowH as Stretch, windowW as RodLength and ceilingHeight as Movement, unchanged
        /// and unchecked.
        /// </summary>
        public void SetDeformation
            (double windowH, double windowW, double ceilingHeight)
        {
            var depth = windowH;
            var rodLenght = windowW;
            var movement = ceilingHeight;

            RodLength = rodLenght;
            Stretch = depth;
            Movement = movement;
        }
    }

    /// <summary>
    /// Caches the element passed to the latest TestElement call along with its visible geometry,
    /// planar faces, horizontal faces and line, so callers can read them without querying the
    /// element again.
    /// </summary>
    internal sealed class ClashTest
    {
        public Element[] All { get; set; }

        public Element FirstClash { get; private set; }

        public Element Current { get; private set; }

        public ElementGeometry CurrentGeometry { get; private set; }

        public PlanarFace[] CurrentFaces { get; private set; }

        public PlanarFace[] CurrentHorizontalFaces { get; private set; }

        public Line CurrentLine { get; private set; }

        public double Distance { get; set; }

        public bool IsBeamOffset { get; set; }

        public bool WasTested { get; set; }

        public bool WasBlind { get; set; }

        public bool Immovable { get; set; }

        /// <summary>
        /// The last test found an element in the way (set by the hanger placement).
        /// </summary>
        public bool HasClash { get; set; }

        /// <summary>
        /// The element in the way lies in a linked model.
        /// </summary>
        public bool IsLinked { get; set; }

        /// <summary>
        /// The element in the way is another hanger.
        /// </summary>
        public bool IsHanger { get; set; }

        /// <summary>
        /// Each call replaces every Current property, and each is null when element is null;
        /// FirstClash is set by the first candidate only and kept across later calls.
        /// </summary>
        public void TestElement(Element element)
        {
            // For a non-null element, whether it is fabrication or conduit (as 1 or 0) is compared
            // with a stored integer; for null, a different stored integer alone decides.
            bool isCandidate = element != null
                ? (RevitExtensions2.IsFabricationOrConduit(element) ? 1 : 0) == ResourceData.ReadInt32(37388)
                : ResourceData.ReadInt32(37384) != 0;

            if (isCandidate)
            {
                if (FirstClash == null)
                {
                    FirstClash = element;
                }
            }

            Current = element;

            CurrentGeometry = element != null
                ? RevitExtensions2.GetVisibleGeometry(element, null, ResourceData.ReadInt32(37392) != 0)
                : null;

            var geometry = CurrentGeometry;
            CurrentFaces = geometry?.GetPlanarFaces().ToArray();

            var faces = CurrentFaces;
            // Runs after CurrentGeometry is assigned, because IsHorizontalFace reads it to
            // transform each face normal.
            CurrentHorizontalFaces = faces?.Where(IsHorizontalFace).ToArray();

            CurrentLine = element != null ? RevitExtensions2.GetLine(element) : null;
        }

        /// <summary>
        /// A face counts as horizontal when its normal, moved into model space by the current
        /// geometry, is parallel to the Z axis within a stored tolerance.
        /// </summary>
        private bool IsHorizontalFace(PlanarFace face)
        {
            return RevitExtensions2.IsParallelWithin(
                CurrentGeometry.TransformDirection(face.FaceNormal),
                XYZ.BasisZ,
                ResourceData.ReadDouble(37396));
        }
    }

    /// <summary>
    /// Holds a fixed position, line and diameter set once in the constructor; GetOffsetPoint shifts
    /// the position along two directions.
    /// </summary>
    internal sealed class BeamOffset
    {
        readonly double DiameterValue;
        readonly XYZ PositionValue;
        readonly Line OffsetLineValue;

        public BeamOffset(XYZ location, Line line, double diameter)
        {
            PositionValue = location;
            OffsetLineValue = line;
            DiameterValue = diameter;
        }

        public double Diameter { get { return DiameterValue; } }
        XYZ Position { get { return PositionValue; } }
        public Line OffsetLine { get { return OffsetLineValue; } }

        /// <summary>
        /// Despite the name, this returns the offset line's direction rather than a point, or null
        /// when there is no line.
        /// </summary>
        public XYZ LineStart
        {
            get
            {
                var line = OffsetLine;
                if (line == null) {
                    return null;
                }
                return line.Direction;
            }
        }

        /// <summary>
        /// Returns Position + lineDirection × Stretch + LineStart × Movement; for example position
        /// (0,0,0), direction (1,0,0), Stretch 2, line direction (0,0,1) and Movement 3 give
        /// (2,0,3). Without an offset line only the first shift is applied.
        /// </summary>
        public XYZ GetOffsetPoint
            (RodState geometry, XYZ lineDirection)
        {
            var position = Position;
            var d = lineDirection.Multiply(geometry.Stretch);

            XYZ wl;

            if (LineStart == null) {
                wl = XYZ.Zero;
            } else
                wl = LineStart.Multiply(geometry.Movement);

            return position.Add(d).Add(wl);
        }
    }
}
