using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AnnotationPlacer
    {
        /// <summary>
        /// Returns evenly spaced points along each curve of the curve loop array.
        /// </summary>
        private static IEnumerable<XYZ> GetCurvePoints(Curve[] curveLoopArray, int pointsPerCurve = 1)
        {
            if (curveLoopArray == null)
            {
                throw new ArgumentNullException(nameof(curveLoopArray));
            }

            foreach (Curve curve in curveLoopArray)
            {
                // A pointsPerCurve of -1 divides by zero, so it must be zero or more.
                var lstep = 1.0 / (pointsPerCurve + 1);
                // Samples parameters 0, lstep, ..., 1, so both curve ends are included;
                // pointsPerCurve = 1 gives 0, 0.5 and 1.0, three points per curve.
                foreach (var aLvLine in Enumerable.Range(0, pointsPerCurve + 2).Select(n => lstep * n))
                {
                    yield return curve.Evaluate(aLvLine, true);
                }
            }
        }


        /// <summary>
        /// Returns the average of the points bestXYZ and nextXYZ. A null or zero point counts as missing,
        /// in which case the other point is returned.
        /// </summary>
        /// <param name="bestXYZ">Any given XYZ whose average is to be calculated along with nextXYZ.</param>
        /// <param name="nextXYZ">Any other given XYZ whose average is to be calculated along with bestXYZ.</param>
        private static XYZ CombineVectors(XYZ bestXYZ, XYZ nextXYZ)
        {
            // Only when both points are null is XYZ.Zero returned; one null point yields the
            // other.
            if (bestXYZ == null)
            {
                if (nextXYZ == null)
                {
                    return XYZ.Zero;
                }
            }

            // XYZ == compares references, not coordinates, so only the XYZ.Zero instance itself
            // counts as zero here; a new XYZ(0, 0, 0) is averaged like any other point.
            if (bestXYZ == null || bestXYZ == XYZ.Zero)
            {
                return nextXYZ;
            }

            if (nextXYZ == null || nextXYZ == XYZ.Zero)
            {
                return bestXYZ;
            }

            return bestXYZ.Add(nextXYZ).Divide(2);
        }

        private IndependentTag GetTagById(ElementId tagId)
        {
            return Doc.GetElement(tagId) as IndependentTag;
        }

        private bool IsTagOfThisView(IndependentTag tag)
        {
            return View.Id == tag.OwnerViewId;
        }

        private bool HasMatchingSymbol(IndependentTag tag)
        {
            // Tag family names and the tag's name are compared without regard to case.
            return TagSymbols
                .Any(Symbol => Symbol.FamilyName.ToString().ToUpper() == tag.Name.ToString().ToUpper());
        }

        private (XYZ, XYZ) GetOrderedEndpoints(XYZ start, XYZ end)
        {
            XYZ direction;
            // When both endpoints project almost equally onto the view's right direction (a
            // vertical run in the view), they are ordered along the up direction instead.
            if (!NumericExtensions.IsAlmostEqual(start.DotProduct(View.RightDirection), end.DotProduct(View.RightDirection), ResourceData.ReadDouble(63004)))
            {
                direction = View.RightDirection.Normalize();
            }
            else
            {
                direction = View.UpDirection;
            }

            List<XYZ> points = new List<XYZ>();
            points.Add(start);
            points.Add(end);
            var ordered = points.Select(point => new { Point = point, Projection = point.DotProduct(direction) })
                .OrderBy(item => item.Projection)
                .ToArray();
            // The first point returned is always the one lower along the chosen direction, that
            // is, left or bottom in the view.
            return (ordered[0].Point, ordered[1].Point);
        }

        internal static (Connector, double)[] OrderConnectorsByDistance(IEnumerable<Connector> connectors, XYZ point)
        {
            // Sorted nearest first; each entry carries its distance so callers need not recompute
            // it.
            return connectors.Select(connector => (connector, connector.Origin.DistanceTo(point)))
                .OrderBy(item => item.Item2)
                .ToArray();
        }

        private UV ProjectToUv(XYZ point)
        {
            // The distance from the plane is discarded; points off the plane are flattened onto
            // it.
            Plane.Project(point, out UV uv, out double distance);
            return uv;
        }

        private XYZ UvToPoint(UV uv)
        {
            // Inverse of ProjectToUv for points on the plane, built from the plane origin and its
            // X and Y vectors.
            return Plane.Origin.Add(Plane.XVec.Multiply(uv.U)).Add(Plane.YVec.Multiply(uv.V));
        }

        /// <summary>
        /// Returns the midpoint of two values. A zero value counts as missing, in which case the other value is returned.
        /// </summary>
        internal static double Midpoint(double first, double second)
        {
            // Zero means missing, so a genuine zero coordinate is never averaged in.
            if (NumericExtensions.IsAlmostEqual(first, 0, null))
            {
                return second;
            }

            if (NumericExtensions.IsAlmostEqual(second, 0, null))
            {
                return first;
            }

            return (first + second) / 2;
        }

        internal sealed class PlacementResult
        {
            private XYZ positionValue;
            private XYZ headerValue;

            public XYZ Position
            {
                get
                {
                    return positionValue;
                }
                set
                {
                    positionValue = value;
                }
            }

            public XYZ Header
            {
                get
                {
                    return headerValue;
                }
                set
                {
                    headerValue = value;
                }
            }
        }
    }
}
