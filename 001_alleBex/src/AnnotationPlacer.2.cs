/*
 * Finds a point on a Revit face that relates to a given location, and returns it with a direction
 * taken from a matched geometry object. Face points lying near an axis that runs from the matched
 * origin toward the location are ranked first. If none qualify, the axis is intersected with the
 * face, and if that fails, with the face's boundary curves.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    internal sealed partial class AnnotationPlacer
    {
        private static (XYZ point, XYZ direction) ClosestFacePoint(
          Autodesk.Revit.DB.Face face,
          XYZ location,
          XYZ direction,
          ElementGeometry geometry)
        {
            var projector = new LineProjector();
            var facePoints = geometry.GetPoints(face);
            var localLocation = geometry.ToLocalPoint(location);
            var match = geometry.FindMatch(face, direction, (ElementGeometry.ObjectKind)ResourceData.ReadInt32(62284));
            projector.Origin = PlaneFactory.GetOrigin(match);
            // The axis starts at the matched origin and points toward the converted location, so
            // every candidate is measured along this line.
            projector.Axis = Vectors.CreateLine(projector.Origin, InstanceHolder1104.Subtract(localLocation, projector.Origin));
            var pointDistances = 
                facePoints
                    .Where(projector.IsNearAxis)
                    .Select(projector.PointWithDistance);
            // Sorting in ascending order and taking the last entry keeps the point with the
            // largest distance value. An empty sequence gives a default tuple whose Item1 is null.
            var farthestPoint = pointDistances
                .OrderBy(pointDistance => pointDistance.Item2).LastOrDefault().Item1;
            var closestPoint = 
                farthestPoint == null
                    ? PointRegistry.NoPoint
                    : StaticHolder583.ToXyz(farthestPoint);
            Autodesk.Revit.DB.IntersectionResultArray lineFWallVertices = null;
            if (closestPoint == null)
            {
                // If the face intersection returns the stored code or leaves the array null, each
                // boundary curve is intersected with the axis instead, and the hit that comes
                // first along the axis is used.
                if ((int)SolidIntersector.Intersect(face, projector.Axis, ref lineFWallVertices) == ResourceData.ReadInt32(62288)
                    || lineFWallVertices == null)
                {
                    closestPoint = SequenceIterators.FirstItem(SequenceIterators.SortBy(
                        (from results in EnumerableExtensions.WhereNotNull(
                             from loop in SingletonHolder1233.GetCurveLoops(face)
                             from curve in loop
                             select projector.IntersectWithAxis(curve))
                         from result in results
                         select result.XYZPoint),
                        projector.DistanceAlongAxis));
                }
                else
                {
                    closestPoint = StaticHolder182.ResultPoint(
                        SequenceIterators.FirstItem(SequenceIterators.SortBy(lineFWallVertices.Cast<IntersectionResult>(), projector.ResultDistanceAlongAxis)));
                }
            }
            // The chosen point goes through geometry.TransformPoint before it is returned.
            return (geometry.TransformPoint(closestPoint), SingletonHolder0739.GetDirection(match));
        }
    }
}
