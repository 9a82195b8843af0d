// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Face : GeometryObject
    {
        public abstract double Area { get; }

        public Reference Reference { get; set; }

        public abstract EdgeArrayArray EdgeLoops { get; }

        public abstract XYZ Evaluate(UV parameters);

        public abstract XYZ ComputeNormal(UV parameters);

        public abstract IntersectionResult Project(XYZ point);

        public abstract bool IsInside(UV parameters);

        public abstract BoundingBoxUV GetBoundingBox();

        public abstract Surface GetSurface();

        /// <summary>The edge loops of the face, each as a loop of its edges' curves.</summary>
        public System.Collections.Generic.IList<CurveLoop> GetEdgesAsCurveLoops() =>
            EdgeLoops.Cast<EdgeArray>().Select(loop => CurveLoop.Create(loop.Cast<Edge>().Select(edge => edge.AsCurve()).ToList())).ToList();

        public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

        public abstract SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results);
    }

    /// <summary>A flat face bounded by one polygon; (u, v) are distances along XVector and YVector from Origin.</summary>
    public class PlanarFace : Face
    {
        private readonly List<XYZ> vertices;

        internal PlanarFace(IList<XYZ> vertices, XYZ normal)
        {
            this.vertices = vertices.ToList();
            FaceNormal = normal.Normalize();
            Origin = this.vertices[0];
            XVector = this.vertices[1].Subtract(this.vertices[0]).Normalize();
            YVector = FaceNormal.CrossProduct(XVector).Normalize();
        }

        public XYZ Origin { get; }

        public XYZ FaceNormal { get; }

        public XYZ XVector { get; }

        public XYZ YVector { get; }

        internal IReadOnlyList<XYZ> Vertices => vertices;

        public override double Area
        {
            get
            {
                XYZ sum = XYZ.Zero;
                for (int i = 0; i < vertices.Count; i++)
                {
                    sum = sum.Add(vertices[i].CrossProduct(vertices[(i + 1) % vertices.Count]));
                }

                return Math.Abs(sum.DotProduct(FaceNormal)) / 2;
            }
        }

        /// <summary>
        /// Each read builds a new array with a single loop of straight edges that carry no
        /// Reference. This face therefore never has holes, unlike a Revit face, which can have
        /// inner loops.
        /// </summary>
        public override EdgeArrayArray EdgeLoops
        {
            get
            {
                var loop = new EdgeArray();
                for (int i = 0; i < vertices.Count; i++)
                {
                    loop.Append(new Edge(Line.CreateBound(vertices[i], vertices[(i + 1) % vertices.Count])));
                }

                var loops = new EdgeArrayArray();
                loops.Append(loop);
                return loops;
            }
        }

        public override XYZ Evaluate(UV parameters) => Origin.Add(XVector.Multiply(parameters.U)).Add(YVector.Multiply(parameters.V));

        public override XYZ ComputeNormal(UV parameters) => FaceNormal;

        public override Surface GetSurface() => Plane.CreateByOriginAndBasis(Origin, XVector, YVector);

        /// <summary>The nearest point of the face's plane, or null when that point is outside the face.</summary>
        public override IntersectionResult Project(XYZ point)
        {
            UV uv = ToUV(point);
            if (!IsInside(uv))
            {
                return null;
            }

            XYZ onFace = Evaluate(uv);
            return new IntersectionResult { XYZPoint = onFace, UVPoint = uv, Distance = onFace.DistanceTo(point) };
        }

        public override bool IsInside(UV parameters)
        {
            bool inside = false;
            List<UV> polygon = vertices.Select(ToUV).ToList();
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                UV a = polygon[i];
                UV b = polygon[j];
                if (OnSegment(parameters, a, b))
                {
                    return true;
                }

                if ((a.V > parameters.V) != (b.V > parameters.V) && parameters.U < (b.U - a.U) * (parameters.V - a.V) / (b.V - a.V) + a.U)
                {
                    inside = !inside;
                }
            }

            return inside;
        }

        public override BoundingBoxUV GetBoundingBox()
        {
            List<UV> polygon = vertices.Select(ToUV).ToList();
            return new BoundingBoxUV(polygon.Min(p => p.U), polygon.Min(p => p.V), polygon.Max(p => p.U), polygon.Max(p => p.V));
        }

        public override SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results)
        {
            results = new IntersectionResultArray();
            // The curve is tested as a chain of chords, 128 for anything but a line. A crossing of
            // a curved curve is therefore placed on a chord rather than on the curve itself, as
            // Revit would place it.
            IList<XYZ> points = curve.Tessellate(curve is Line ? 1 : 128);
            for (int i = 0; i + 1 < points.Count; i++)
            {
                if (CrossingParameter(points[i], points[i + 1], out double fraction))
                {
                    XYZ hit = points[i].Add(points[i + 1].Subtract(points[i]).Multiply(fraction));
                    if (!results.Cast<IntersectionResult>().Any(r => r.XYZPoint.IsAlmostEqualTo(hit, 1e-6)))
                    {
                        results.Append(new IntersectionResult { XYZPoint = hit, UVPoint = ToUV(hit), Parameter = curve.ClosestParameter(hit) });
                    }
                }
            }

            return results.IsEmpty ? SetComparisonResult.Disjoint : SetComparisonResult.Overlap;
        }

        internal UV ToUV(XYZ point)
        {
            XYZ d = point.Subtract(Origin);
            return new UV(d.DotProduct(XVector), d.DotProduct(YVector));
        }

        /// <summary>Where the segment from a to b crosses the face, as a fraction of the way from a.</summary>
        internal bool CrossingParameter(XYZ a, XYZ b, out double fraction)
        {
            fraction = 0;
            double da = a.Subtract(Origin).DotProduct(FaceNormal);
            double db = b.Subtract(Origin).DotProduct(FaceNormal);
            if (Math.Abs(da - db) <= XYZ.Tolerance || (da > XYZ.Tolerance && db > XYZ.Tolerance) || (da < -XYZ.Tolerance && db < -XYZ.Tolerance))
            {
                return false;
            }

            fraction = da / (da - db);
            return IsInside(ToUV(a.Add(b.Subtract(a).Multiply(fraction))));
        }

        private static bool OnSegment(UV p, UV a, UV b)
        {
            UV ab = b.Subtract(a);
            double length = ab.GetLength();
            if (length <= XYZ.Tolerance)
            {
                return p.DistanceTo(a) <= 1e-9;
            }

            double t = p.Subtract(a).DotProduct(ab) / (length * length);
            return t >= 0 && t <= 1 && Math.Abs(ab.CrossProduct(p.Subtract(a))) / length <= 1e-9;
        }
    }

    public class Edge : EdgeComponent
    {
        private readonly Curve curve;

        internal Edge(Curve curve)
        {
            this.curve = curve;
        }

        public Reference Reference { get; set; }

        public Curve AsCurve() => curve;

        public XYZ Evaluate(double parameter) => curve.Evaluate(parameter, true);

        public IList<XYZ> Tessellate() => curve.Tessellate();

        /// <summary>The length of the edge's tessellation.</summary>
        public double ApproximateLength
        {
            get
            {
                IList<XYZ> points = curve.Tessellate();
                double length = 0.0;
                for (int index = 1; index < points.Count; index++)
                {
                    length += points[index].DistanceTo(points[index - 1]);
                }

                return length;
            }
        }
    }
}
