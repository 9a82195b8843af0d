// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A closed polyhedron: flat polygon faces with outward normals (curved profiles are made of many flat sides).</summary>
    public class Solid : GeometryObject
    {
        private static readonly XYZ RayDirection = new XYZ(0.5773, 0.5775, 0.5774).Normalize();
        private readonly List<PlanarFace> faces;

        internal Solid(IEnumerable<PlanarFace> faces)
        {
            this.faces = faces.ToList();
        }

        public FaceArray Faces
        {
            get
            {
                var array = new FaceArray();
                foreach (PlanarFace face in faces)
                {
                    array.Append(face);
                }

                return array;
            }
        }

        public EdgeArray Edges
        {
            get
            {
                var array = new EdgeArray();
                foreach (PlanarFace face in faces)
                {
                    // Each face's first loop is added on its own, so an edge shared by two faces
                    // appears twice here, whereas Revit's Solid.Edges lists each edge of the solid
                    // once.
                    foreach (Edge edge in face.EdgeLoops[0])
                    {
                        array.Append(edge);
                    }
                }

                return array;
            }
        }

        /// <summary>The enclosed volume, by the divergence theorem.</summary>
        public double Volume => Math.Abs(faces.Sum(f => f.Origin.DotProduct(f.FaceNormal) * f.Area) / 3.0);

        internal IReadOnlyList<PlanarFace> PlanarFaces => faces;

        internal Solid CreateTransformed(Transform transform) =>
            new Solid(faces.Select(f => new PlanarFace(f.Vertices.Select(transform.OfPoint).ToList(), transform.OfVector(f.FaceNormal))));

        public BoundingBoxXYZ GetBoundingBox()
        {
            List<XYZ> points = faces.SelectMany(f => f.Vertices).ToList();
            if (points.Count == 0)
            {
                return new BoundingBoxXYZ();
            }

            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }

        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options)
        {
            bool wantInside = options == null || options.ResultType == SolidCurveIntersectionMode.CurveSegmentsInside;
            double s = curve.GetEndParameter(0);
            double e = curve.GetEndParameter(1);
            int steps = curve is Line ? 1 : 128;

            // Break the curve where it crosses a face, then keep the pieces whose middles are inside (or outside).
            var breaks = new List<double> { s, e };
            for (int i = 0; i < steps; i++)
            {
                double t0 = s + (e - s) * i / steps;
                double t1 = s + (e - s) * (i + 1) / steps;
                XYZ a = curve.Evaluate(t0, false);
                XYZ b = curve.Evaluate(t1, false);
                foreach (PlanarFace face in faces)
                {
                    if (face.CrossingParameter(a, b, out double fraction))
                    {
                        breaks.Add(t0 + (t1 - t0) * fraction);
                    }
                }
            }

            breaks = breaks.OrderBy(t => t).ToList();
            var result = new SolidCurveIntersection();
            for (int i = 0; i + 1 < breaks.Count; i++)
            {
                double a = breaks[i];
                double b = breaks[i + 1];
                if (b - a <= 1e-9)
                {
                    continue;
                }

                if (Contains(curve.Evaluate((a + b) / 2, false)) == wantInside)
                {
                    result.Add(curve, a, b);
                }
            }

            return result;
        }

        /// <summary>Whether a point is inside, by counting the faces a ray from it crosses.</summary>
        internal bool Contains(XYZ point)
        {
            BoundingBoxXYZ box = GetBoundingBox();
            double reach = box.Max.DistanceTo(box.Min) + point.DistanceTo(box.Min) + 1.0;
            XYZ far = point.Add(RayDirection.Multiply(reach));
            int crossings = faces.Count(f => f.CrossingParameter(point, far, out _));
            return crossings % 2 == 1;
        }

        internal bool IsConvex => faces.All(f => faces.SelectMany(g => g.Vertices).All(v => v.Subtract(f.Origin).DotProduct(f.FaceNormal) <= 1e-7));

        /// <summary>The part of this solid on the inner side of a plane (normal pointing out), with the cut closed by a cap.</summary>
        internal Solid ClipBy(XYZ planeOrigin, XYZ planeNormal)
        {
            var kept = new List<PlanarFace>();
            var capPoints = new List<XYZ>();
            Func<XYZ, double> side = p => p.Subtract(planeOrigin).DotProduct(planeNormal);
            foreach (PlanarFace face in faces)
            {
                var polygon = new List<XYZ>();
                IReadOnlyList<XYZ> v = face.Vertices;
                for (int i = 0; i < v.Count; i++)
                {
                    XYZ a = v[i];
                    XYZ b = v[(i + 1) % v.Count];
                    double da = side(a);
                    double db = side(b);
                    if (da <= 1e-9)
                    {
                        polygon.Add(a);
                    }

                    if ((da < -1e-9 && db > 1e-9) || (da > 1e-9 && db < -1e-9))
                    {
                        XYZ cut = a.Add(b.Subtract(a).Multiply(da / (da - db)));
                        polygon.Add(cut);
                        capPoints.Add(cut);
                    }
                    else if (Math.Abs(da) <= 1e-9)
                    {
                        capPoints.Add(a);
                    }
                }

                polygon = Distinct(polygon);
                if (polygon.Count >= 3)
                {
                    kept.Add(new PlanarFace(polygon, face.FaceNormal));
                }
            }

            capPoints = Distinct(capPoints);
            if (capPoints.Count >= 3 && kept.Count > 0)
            {
                // Order the cap's points around their centre, counterclockwise seen from outside.
                XYZ centre = capPoints.Aggregate(XYZ.Zero, (sum, p) => sum.Add(p)).Divide(capPoints.Count);
                XYZ x = capPoints[0].Subtract(centre).Normalize();
                XYZ y = planeNormal.CrossProduct(x);
                List<XYZ> ordered = capPoints.OrderBy(p => Math.Atan2(p.Subtract(centre).DotProduct(y), p.Subtract(centre).DotProduct(x))).ToList();
                if (!kept.Any(f => f.FaceNormal.IsAlmostEqualTo(planeNormal, 1e-9) && Math.Abs(f.Origin.Subtract(planeOrigin).DotProduct(planeNormal)) <= 1e-9))
                {
                    kept.Add(new PlanarFace(ordered, planeNormal));
                }
            }

            return new Solid(kept);
        }

        private static List<XYZ> Distinct(List<XYZ> points)
        {
            var result = new List<XYZ>();
            foreach (XYZ p in points)
            {
                if (!result.Any(q => q.IsAlmostEqualTo(p, 1e-9)))
                {
                    result.Add(p);
                }
            }

            return result;
        }
    }

    public enum SolidCurveIntersectionMode
    {
        CurveSegmentsInside = 0,
        CurveSegmentsOutside = 1,
    }

    public class SolidCurveIntersectionOptions
    {
        public SolidCurveIntersectionMode ResultType { get; set; } = SolidCurveIntersectionMode.CurveSegmentsInside;
    }

    public class SolidCurveIntersection
    {
        private readonly List<(Curve curve, CurveExtents extents)> segments = new List<(Curve, CurveExtents)>();

        public int SegmentCount => segments.Count;

        public Curve GetCurveSegment(int index) => segments[index].curve;

        public CurveExtents GetCurveSegmentExtents(int index) => segments[index].extents;

        internal void Add(Curve curve, double start, double end)
        {
            Curve piece = curve.Clone();
            piece.MakeBound(start, end);
            segments.Add((piece, new CurveExtents(start, end)));
        }
    }

    public class CurveExtents
    {
        internal CurveExtents(double startParameter, double endParameter)
        {
            StartParameter = startParameter;
            EndParameter = endParameter;
        }

        public double StartParameter { get; }

        public double EndParameter { get; }
    }

    public static class GeometryCreationUtilities
    {
        /// <summary>Extrudes the first (outer) loop along the direction; curved sides are made of many flat ones.</summary>
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            if (profileLoops == null || profileLoops.Count == 0 || extrusionDist <= XYZ.Tolerance)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("An extrusion needs a profile and a positive distance.");
            }

            // Only profileLoops[0] is read, so any further loops are ignored; Revit treats the
            // inner loops as holes cut through the extrusion.
            var polygon = new List<XYZ>();
            foreach (Curve curve in profileLoops[0])
            {
                // Each non-line curve is cut into 32 chords, so an arc or circle gives many flat
                // side faces; Revit instead makes true curved faces, such as a cylindrical face
                // for an arc.
                IList<XYZ> points = curve.Tessellate(curve is Line ? 1 : 32);
                for (int i = 0; i + 1 < points.Count; i++)
                {
                    if (polygon.Count == 0 || !polygon[polygon.Count - 1].IsAlmostEqualTo(points[i], 1e-9))
                    {
                        polygon.Add(points[i]);
                    }
                }
            }

            if (polygon.Count >= 2 && polygon[0].IsAlmostEqualTo(polygon[polygon.Count - 1], 1e-9))
            {
                polygon.RemoveAt(polygon.Count - 1);
            }

            if (polygon.Count < 3)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The profile does not enclose an area.");
            }

            XYZ direction = extrusionDir.Normalize();
            XYZ offset = direction.Multiply(extrusionDist);

            // Make the profile run counterclockwise about the direction, so the bottom faces against it.
            XYZ area = XYZ.Zero;
            for (int i = 0; i < polygon.Count; i++)
            {
                area = area.Add(polygon[i].CrossProduct(polygon[(i + 1) % polygon.Count]));
            }

            if (area.DotProduct(direction) < 0)
            {
                polygon.Reverse();
            }

            var faces = new List<PlanarFace>();
            var bottom = new List<XYZ>(polygon);
            bottom.Reverse();
            faces.Add(new PlanarFace(bottom, direction.Negate()));
            faces.Add(new PlanarFace(polygon.Select(p => p.Add(offset)).ToList(), direction));
            for (int i = 0; i < polygon.Count; i++)
            {
                XYZ a = polygon[i];
                XYZ b = polygon[(i + 1) % polygon.Count];
                XYZ outward = b.Subtract(a).CrossProduct(direction).Normalize();
                faces.Add(new PlanarFace(new[] { a, b, b.Add(offset), a.Add(offset) }, outward));
            }

            return new Solid(faces);
        }
    }

    public enum BooleanOperationsType
    {
        /// <summary>
        /// Revit's enum also has Union and Difference; this stub has only Intersect.
        /// </summary>
        Intersect = 2,
    }

    public static class SolidUtils
    {
        /// <summary>A copy of the solid moved by the transform.</summary>
        public static Solid CreateTransformed(Solid solid, Transform transform) => solid.CreateTransformed(transform);
    }

    public static class BooleanOperationsUtils
    {
        /// <summary>The intersection of two convex solids; other operations and shapes fail as an unfinished Boolean would.</summary>
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType)
        {
            // Revit also computes unions, differences and intersections of non-convex solids; this
            // stub throws for all of these and clips solid0 by each face plane of solid1 in turn.
            if (booleanType != BooleanOperationsType.Intersect || !solid0.IsConvex || !solid1.IsConvex)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The stand-in computes only the intersection of two convex solids.");
            }

            Solid result = solid0;
            foreach (PlanarFace face in solid1.PlanarFaces)
            {
                result = result.ClipBy(face.Origin, face.FaceNormal);
                if (result.PlanarFaces.Count == 0)
                {
                    break;
                }
            }

            return result;
        }
    }
}
