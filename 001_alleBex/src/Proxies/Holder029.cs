/*
 * Returns the SequentialPointNumbersSkippedNotice string from PointsResources on each call.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class Holder029
    {
        internal static string Get() => PointsResources.SequentialPointNumbersSkippedNotice;
    }
}
