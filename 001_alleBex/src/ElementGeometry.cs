using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The geometry of one element as a view shows it, kept in the element's own (local) frame
    /// together with the transform that places it in the model. A family instance gives its symbol
    /// geometry and the instance transform; any other element gives its geometry as it is, with the
    /// identity transform. Faces, points and matches are searched in the local frame; model points
    /// given to the searches are moved in first, and results carry both frames.
    /// </summary>
    internal sealed partial class ElementGeometry
    {
        /// <summary>
        /// Distance under which a point counts as lying on a face.
        /// </summary>
        private const double OnFaceTolerance = 1e-6;

        /// <summary>
        /// Reads the element's geometry for the view (the element's document's active view when
        /// none is given). Status stays null when geometry was read; otherwise it holds the reason.
        /// </summary>
        public ElementGeometry(Element element, View view, bool includeNonVisibleObjects)
        {
            Element = element;
            View = view;
            Transform = Transform.Identity;
            try
            {
                Options options = new Options
                {
                    ComputeReferences = true,
                    IncludeNonVisibleObjects = includeNonVisibleObjects,
                    View = view
                };
                GeometryElement geometry = element.get_Geometry(options);
                if (geometry == null)
                {
                    Status = new InvalidOperationException("The element has no geometry in this view.");
                    return;
                }

                // A family instance keeps its shapes in the symbol's frame; the instance transform
                // is what places them in the model.
                GeometryInstance instance = geometry.OfType<GeometryInstance>().FirstOrDefault();
                if (instance != null && !geometry.OfType<Solid>().Any(HasFaces))
                {
                    GeometryInstance = instance;
                    GeometryElement = instance.GetSymbolGeometry();
                    Transform = instance.Transform ?? Transform.Identity;
                }
                else
                {
                    GeometryElement = geometry;
                }
            }
            catch (Exception exception)
            {
                Status = exception;
            }
        }

        /// <summary>
        /// Kinds of geometry points a search looks at.
        /// </summary>
        internal enum ObjectKind
        {
            /// <summary>The point objects of the geometry and the corners of the faces.</summary>
            Any = 0,

            /// <summary>Only the point objects of the geometry.</summary>
            Point = 1,

            /// <summary>Only the corners of the faces (edge end points).</summary>
            Vertex = 2
        }

        /// <summary>
        /// Which of the candidate points a connection search takes.
        /// </summary>
        internal enum SearchMode
        {
            /// <summary>The candidate closest to the target.</summary>
            Closest = 0,

            /// <summary>The candidate farthest from the target.</summary>
            Farthest = 1
        }

        public Element Element { get; }

        public View View { get; }

        /// <summary>
        /// Null when the geometry was read; otherwise the exception that stopped it.
        /// </summary>
        public Exception Status { get; }

        /// <summary>
        /// Places the local geometry in the model.
        /// </summary>
        public Transform Transform { get; }

        /// <summary>
        /// The geometry in the local frame.
        /// </summary>
        public GeometryElement GeometryElement { get; }

        /// <summary>
        /// The family instance geometry the local geometry was taken from, or null.
        /// </summary>
        public GeometryInstance GeometryInstance { get; }

        /// <summary>
        /// The largest solid of the geometry, or null when it has none with faces.
        /// </summary>
        public Solid Solid => Solids.OrderByDescending(solid => solid.Volume).FirstOrDefault();

        private IEnumerable<Solid> Solids => (GeometryElement ?? Enumerable.Empty<GeometryObject>()).OfType<Solid>().Where(HasFaces);

        private static bool HasFaces(Solid solid) => solid != null && solid.Faces.Size > 0;

        public IEnumerable<PlanarFace> GetPlanarFaces() => Solids.SelectMany(solid => solid.Faces.Cast<Face>()).OfType<PlanarFace>();

        private IEnumerable<Face> GetFaces() => Solids.SelectMany(solid => solid.Faces.Cast<Face>());

        /// <summary>
        /// The corners of the geometry's faces, in the model.
        /// </summary>
        public IEnumerable<XYZ> GetVertices() => GetFaces().SelectMany(GetCorners).Select(TransformPoint).ToArray();

        /// <summary>
        /// The point objects of the geometry, in the local frame.
        /// </summary>
        public IEnumerable<Point> GetPoints() => (GeometryElement ?? Enumerable.Empty<GeometryObject>()).OfType<Point>();

        /// <summary>
        /// The point objects lying on the face, followed by the face's corners (edge end points,
        /// each carrying the face's reference). An empty sequence for no face.
        /// </summary>
        public IEnumerable<Point> GetPoints(Face face) => GetPoints(face, ObjectKind.Any);

        private IEnumerable<Point> GetPoints(Face face, ObjectKind kind)
        {
            if (face == null)
            {
                return Enumerable.Empty<Point>();
            }

            IEnumerable<Point> onFace = kind == ObjectKind.Vertex
                ? Enumerable.Empty<Point>()
                : GetPoints().Where(point => IsOnFace(face, point.Coord));
            IEnumerable<Point> corners = kind == ObjectKind.Point
                ? Enumerable.Empty<Point>()
                : GetCorners(face).Select(corner => WithReference(Point.Create(corner), face.Reference));
            return onFace.Concat(corners);
        }

        private static Point WithReference(Point point, Reference reference)
        {
            point.Reference = reference;
            return point;
        }

        private static IEnumerable<XYZ> GetCorners(Face face)
        {
            List<XYZ> corners = new List<XYZ>();
            foreach (EdgeArray loop in face.EdgeLoops.Cast<EdgeArray>())
            {
                foreach (Edge edge in loop.Cast<Edge>())
                {
                    Curve curve = edge.AsCurve();
                    foreach (XYZ end in new[] { curve.GetEndPoint(0), curve.GetEndPoint(1) })
                    {
                        if (!corners.Any(corner => corner.IsAlmostEqualTo(end)))
                        {
                            corners.Add(end);
                        }
                    }
                }
            }

            return corners;
        }

        private static bool IsOnFace(Face face, XYZ localPoint)
        {
            IntersectionResult projection = face.Project(localPoint);
            return projection != null && projection.Distance < OnFaceTolerance;
        }

        /// <summary>
        /// Moves a local point into the model.
        /// </summary>
        public XYZ TransformPoint(XYZ localPoint) => localPoint == null ? null : Transform.OfPoint(localPoint);

        /// <summary>
        /// Turns a local vector into a model vector.
        /// </summary>
        public XYZ TransformVector(XYZ localVector) => localVector == null ? null : Transform.OfVector(localVector);

        /// <summary>
        /// Moves a model point into the local frame.
        /// </summary>
        public XYZ ToLocalPoint(XYZ modelPoint) => modelPoint == null ? null : Transform.Inverse.OfPoint(modelPoint);

        /// <summary>
        /// Turns a model direction into a local direction, so it can be compared with the local
        /// faces' normals.
        /// </summary>
        public XYZ TransformDirection(XYZ modelDirection) => modelDirection == null ? null : Transform.Inverse.OfVector(modelDirection);

        /// <summary>
        /// A model direction in the view's frame: X along the view's right, Y along its up and Z
        /// along its view direction. Without a view the direction is returned as it is.
        /// </summary>
        public XYZ ToViewDirection(XYZ modelDirection)
        {
            if (modelDirection == null || View == null)
            {
                return modelDirection;
            }

            return new XYZ(modelDirection.DotProduct(View.RightDirection), modelDirection.DotProduct(View.UpDirection), modelDirection.DotProduct(View.ViewDirection));
        }

        /// <summary>
        /// The face that holds the model point. With a direction, only faces whose normal is
        /// parallel to it count. Null when no face holds the point.
        /// </summary>
        public Face FindFace(XYZ modelPoint, XYZ direction)
        {
            return TryFindFace(modelPoint, out Face face, direction, true, null) ? face : null;
        }

        /// <summary>
        /// Looks for the face that holds the model point, nearest first. With a direction, only
        /// planar faces whose normal is parallel to it count (curved faces are judged by their
        /// normal at the point). The tolerance is the given one, or the default one when asked
        /// for or when none is given.
        /// </summary>
        public bool TryFindFace(XYZ modelPoint, out Face face, XYZ direction, bool useDefaultTolerance, double? tolerance)
        {
            face = null;
            if (modelPoint == null)
            {
                return false;
            }

            double limit = useDefaultTolerance || !tolerance.HasValue ? OnFaceTolerance : tolerance.Value;
            XYZ localPoint = ToLocalPoint(modelPoint);
            XYZ localDirection = direction == null || direction.IsZeroLength() ? null : TransformDirection(direction);
            double best = double.MaxValue;
            foreach (Face candidate in GetFaces())
            {
                IntersectionResult projection = candidate.Project(localPoint);
                if (projection == null || projection.Distance > limit || projection.Distance >= best)
                {
                    continue;
                }

                if (localDirection != null)
                {
                    XYZ normal = candidate.ComputeNormal(projection.UVPoint);
                    if (normal == null || normal.Normalize().CrossProduct(localDirection.Normalize()).GetLength() > 1e-6)
                    {
                        continue;
                    }
                }

                best = projection.Distance;
                face = candidate;
            }

            return face != null;
        }

        /// <summary>
        /// The match of a local point object.
        /// </summary>
        public ConnectorMatch CreateMatch(Point point) => point == null ? null : new ConnectorMatch(point, Transform);

        /// <summary>
        /// The point of the geometry (point objects, or face corners when it has none) nearest to
        /// the model point, or null when there is none.
        /// </summary>
        public ConnectorMatch FindMatch(XYZ modelPoint)
        {
            if (modelPoint == null)
            {
                return null;
            }

            XYZ localPoint = ToLocalPoint(modelPoint);
            return CreateMatch(GetCandidatePoints(null, ObjectKind.Any).OrderBy(point => point.Coord.DistanceTo(localPoint)).FirstOrDefault());
        }

        /// <summary>
        /// The point of the face, of the given kind, nearest to the model point.
        /// </summary>
        public ConnectorMatch FindMatch(Face face, XYZ modelPoint, ObjectKind kind)
        {
            if (modelPoint == null)
            {
                return null;
            }

            XYZ localPoint = ToLocalPoint(modelPoint);
            return CreateMatch(GetPoints(face, kind).OrderBy(point => point.Coord.DistanceTo(localPoint)).FirstOrDefault());
        }

        /// <summary>
        /// The point of the face closest to the model target (or farthest from it, by the mode).
        /// </summary>
        public ConnectorMatch GetConnectionOnFace(Face face, XYZ target, SearchMode mode)
        {
            if (target == null)
            {
                return null;
            }

            XYZ localTarget = ToLocalPoint(target);
            IEnumerable<Point> points = GetPoints(face);
            Point chosen = mode == SearchMode.Farthest
                ? points.OrderByDescending(point => point.Coord.DistanceTo(localTarget)).FirstOrDefault()
                : points.OrderBy(point => point.Coord.DistanceTo(localTarget)).FirstOrDefault();
            return CreateMatch(chosen);
        }

        /// <summary>
        /// The point (of the face, or of the whole geometry for no face) that lies farthest along
        /// the model direction, or the one lying least far when reversed.
        /// </summary>
        public ConnectorMatch FindNearest(Face face, XYZ direction, bool reversed)
        {
            if (direction == null)
            {
                return null;
            }

            XYZ localDirection = TransformDirection(direction);
            IEnumerable<Point> points = GetCandidatePoints(face, ObjectKind.Any);
            Point extreme = reversed
                ? points.OrderBy(point => point.Coord.DotProduct(localDirection)).FirstOrDefault()
                : points.OrderByDescending(point => point.Coord.DotProduct(localDirection)).FirstOrDefault();
            return CreateMatch(extreme);
        }

        /// <summary>
        /// The point of the face that lies farthest along the model direction.
        /// </summary>
        public ConnectorMatch ProjectOnFace(Face face, XYZ direction) => face == null ? null : FindNearest(face, direction, false);

        /// <summary>
        /// The model point projected onto the face, as a match; null when it does not fall on the
        /// face. The kind decides which geometry point's reference the match carries: the nearest
        /// point of that kind on the face, when there is one.
        /// </summary>
        public ConnectorMatch Project(Face face, XYZ modelPoint, ObjectKind kind)
        {
            if (face == null || modelPoint == null)
            {
                return null;
            }

            IntersectionResult projection = face.Project(ToLocalPoint(modelPoint));
            if (projection == null)
            {
                return null;
            }

            Point nearest = GetPoints(face, kind).OrderBy(point => point.Coord.DistanceTo(projection.XYZPoint)).FirstOrDefault();
            return new ConnectorMatch(WithReference(Point.Create(projection.XYZPoint), nearest?.Reference ?? face.Reference), Transform);
        }

        private IEnumerable<Point> GetCandidatePoints(Face face, ObjectKind kind)
        {
            if (face != null)
            {
                return GetPoints(face, kind);
            }

            Point[] points = kind == ObjectKind.Vertex ? Array.Empty<Point>() : GetPoints().ToArray();
            return points.Any() || kind == ObjectKind.Point ? points : GetFaces().SelectMany(candidate => GetPoints(candidate, ObjectKind.Vertex)).ToArray();
        }
    }
}
