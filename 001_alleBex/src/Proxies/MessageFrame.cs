/*
 * Returns the PointStatusUpdaterDescription string from PointsResources.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class MessageFrame
    {
        internal static string Invoke() => PointsResources.PointStatusUpdaterDescription;
    }
}
