/*
 * Returns the PointIssuesDuringSaveTitle string held by PointsResources.
 */
using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class SelfHolder12
    {
        internal static string Invoke() => PointsResources.PointIssuesDuringSaveTitle;
    }
}
