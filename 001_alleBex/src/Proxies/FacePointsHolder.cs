using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FacePointsHolder
    {
        // Stands where the code means no crossing list; it is never assigned.
        internal static readonly List<(PlanarFace, XYZ)> FacePoints;
    }
}
