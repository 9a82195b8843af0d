using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The geometry read as a sequence of its objects (solids, curves, points) in the local frame,
    /// and the search by a point that is already local.
    /// </summary>
    internal sealed partial class ElementGeometry : IEnumerable<GeometryObject>
    {
        /// <summary>
        /// The point of the geometry (point objects, or face corners when it has none) nearest to
        /// a point given in the local frame, or null when there is none.
        /// </summary>
        public ConnectorMatch FindConnection(XYZ localPoint)
        {
            if (localPoint == null)
            {
                return null;
            }

            return CreateMatch(GetCandidatePoints(null, ObjectKind.Any).OrderBy(point => point.Coord.DistanceTo(localPoint)).FirstOrDefault());
        }

        /// <summary>
        /// The objects of the local geometry; none when it was not read.
        /// </summary>
        public IEnumerator<GeometryObject> GetEnumerator() => (GeometryElement ?? Enumerable.Empty<GeometryObject>()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
