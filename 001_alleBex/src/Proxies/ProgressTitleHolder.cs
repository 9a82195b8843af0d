/*
 * Returns the PointsResources text UpdatingPointsProgressTitle on each call.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class ProgressTitleHolder
    {
        internal static string Get() => PointsResources.UpdatingPointsProgressTitle;
    }
}
