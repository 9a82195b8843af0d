using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    /// <summary>
    /// One stretch of a run (duct, pipe, fitting or an existing sleeve) that passes through a host
    /// (wall, floor, foundation): the two points where its axis crosses the host's faces, the faces
    /// crossed, the placement definition that matched, and the sleeve placed for it.
    /// </summary>
    internal sealed class LineSegment
    {
        /// <summary>
        /// The sleeve that belongs to this segment: the existing sleeve when openings are checked,
        /// the source element itself when it is a family instance, or the sleeve placed for it.
        /// </summary>
        internal FamilyInstance Instance { get; set; }

        /// <summary>
        /// The run element the segment was cut from; null for an existing sleeve.
        /// </summary>
        internal OpaqueCollection Source { get; set; }

        /// <summary>
        /// The host the segment passes through.
        /// </summary>
        internal ElementWrapper Host { get; set; }

        /// <summary>
        /// The sleeve placement definition whose filters the run and the host passed.
        /// </summary>
        internal SleevePlacementDefinition Definition { get; set; }

        /// <summary>
        /// The box-out definition the segment was grouped under when box-outs are made.
        /// </summary>
        internal BoxOutPlacementDefinition BoxOut { get; set; }

        /// <summary>
        /// Where the axis enters the host.
        /// </summary>
        internal XYZ StartPoint { get; set; }

        /// <summary>
        /// Where the axis leaves the host.
        /// </summary>
        internal XYZ EndPoint { get; set; }

        /// <summary>
        /// The host face crossed at <see cref="StartPoint"/>.
        /// </summary>
        internal PlanarFace StartFace { get; set; }

        /// <summary>
        /// The host face crossed at <see cref="EndPoint"/>.
        /// </summary>
        internal PlanarFace EndFace { get; set; }

        /// <summary>
        /// The distance between the two crossings along the axis.
        /// </summary>
        internal double Length { get; set; }

        /// <summary>
        /// The host's depth at the segment: the distance of <see cref="EndPoint"/> from the
        /// plane of <see cref="StartFace"/>.
        /// </summary>
        internal double Depth { get; set; }

        /// <summary>
        /// The element whose connectors and level describe the segment: the run element, or the
        /// sleeve when there is none.
        /// </summary>
        internal Element Element => Source != null ? Source.Element : Instance;

        /// <summary>
        /// The axis between the two crossings; without them, the run's axis or the sleeve's
        /// connector line.
        /// </summary>
        internal Line Line
        {
            get
            {
                if (StartPoint != null && EndPoint != null && !StartPoint.IsAlmostEqualTo(EndPoint))
                {
                    return Line.CreateBound(StartPoint, EndPoint);
                }
                if (Source != null && Source.Curve is Line sourceLine)
                {
                    return sourceLine;
                }
                return Instance == null ? null : RevitExtensions2.GetConnectorLine(Instance);
            }
        }

        /// <summary>
        /// The middle of the segment, where its sleeve goes; for an existing sleeve, its own
        /// location.
        /// </summary>
        internal XYZ Point
        {
            get
            {
                if (StartPoint != null && EndPoint != null)
                {
                    return (StartPoint + EndPoint) / 2.0;
                }
                if (Instance?.Location is LocationPoint locationPoint)
                {
                    return locationPoint.Point;
                }
                Line line = Line;
                return line == null ? null : line.Evaluate(0.5, true);
            }
        }

        /// <summary>
        /// The centre of the opening the segment needs.
        /// </summary>
        internal XYZ Center => Point;

        /// <summary>
        /// The point the sleeve's own connector is expected at.
        /// </summary>
        internal XYZ Location => Point;

        /// <summary>
        /// The outer size of the run (its full width); for an existing sleeve, the size of its
        /// first connector.
        /// </summary>
        internal double Size
        {
            get
            {
                if (Source != null)
                {
                    return Source.FullWidth;
                }
                Connector connector = Instance == null ? null : RevitExtensions2.GetConnectors(Instance).FirstOrDefault();
                if (connector == null)
                {
                    return 0.0;
                }
                return connector.Shape == ConnectorProfileType.Round ? connector.Radius * 2.0 : connector.Width;
            }
        }
    }
}
