using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class SpoolPlanner
    {
        /// <summary>
        /// The centerline, made unbound, of the longest straight fabrication part of the spool.
        /// With an axis given, only parts square to it count, so the two axes can frame a box.
        /// Null when no part qualifies.
        /// </summary>
        private static Line FindAxisLine(List<ElementEntry> entries, Line firstAxis)
        {
            Line longest = null;
            foreach (ElementEntry entry in entries)
            {
                if (!(entry.Element is FabricationPart part) || !(part.Location is LocationCurve location) || !(location.Curve is Line line) || !line.IsBound)
                {
                    continue;
                }

                if (firstAxis != null && Math.Abs(line.Direction.DotProduct(firstAxis.Direction)) > 1e-6)
                {
                    continue;
                }

                if (longest == null || line.Length > longest.Length)
                {
                    longest = line;
                }
            }

            return longest == null ? null : Line.CreateUnbound(longest.Origin, longest.Direction);
        }

        /// <summary>
        /// How far the points spread along the axis: the distance between the outermost of their
        /// projections onto it.
        /// </summary>
        private static double MeasureExtent(List<XYZ> points, Line axis)
        {
            return MeasureAlong(points, axis.Origin, axis.Direction.Normalize());
        }

        /// <summary>
        /// How far the points spread across the direction, measured along two directions square to
        /// it and to each other.
        /// </summary>
        private static (double, double) MeasurePlaneExtents(List<XYZ> points, XYZ direction, XYZ origin)
        {
            XYZ normal = direction.Normalize();
            // The first measuring direction is taken square to the vertical, unless the direction
            // itself is nearly vertical.
            XYZ reference = Math.Abs(normal.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            XYZ first = reference.CrossProduct(normal).Normalize();
            XYZ second = normal.CrossProduct(first).Normalize();
            return (MeasureAlong(points, origin, first), MeasureAlong(points, origin, second));
        }

        private static double MeasureAlong(List<XYZ> points, XYZ origin, XYZ unitDirection)
        {
            if (points.Count == 0)
            {
                return 0.0;
            }

            double[] positions = points.Select(point => (point - origin).DotProduct(unitDirection)).ToArray();
            return positions.Max() - positions.Min();
        }
    }
}
