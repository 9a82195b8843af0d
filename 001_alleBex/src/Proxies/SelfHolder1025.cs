/*
 * Returns the PointIssuesDuringSaveDescription string held by PointsResources.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class SelfHolder1025
    {
        internal static string Invoke() => PointsResources.PointIssuesDuringSaveDescription;
    }
}
