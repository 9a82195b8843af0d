/*
 * Returns the NoIntersectingGridLinesError string from PointsResources.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class YieldBuffer
    {
        internal static string Get() => PointsResources.NoIntersectingGridLinesError;
    }
}
