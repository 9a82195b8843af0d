/*
 * Returns the PointsResources.UpdatingPointsProgressMetadata string to its callers unchanged.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class Holder1259
    {
        internal static string Get() => PointsResources.UpdatingPointsProgressMetadata;
    }
}
