/*
 * Returns the UpdatingPointsProgressDescription string from PointsResources.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class MarkerEight
    {
        internal static string Get() => PointsResources.UpdatingPointsProgressDescription;
    }
}
