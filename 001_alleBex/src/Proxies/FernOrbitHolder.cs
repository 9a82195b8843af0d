/*
 * Returns the resource name of the point status updater.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class FernOrbitHolder
    {
        internal static string Invoke() => PointsResources.PointStatusUpdaterName;
    }
}
