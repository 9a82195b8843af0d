/*
 * Sets LeaderEnd, moving the end of an independent tag's leader to the given point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder065
    {
        internal static void Invoke(IndependentTag tag, XYZ leaderEnd) => tag.LeaderEnd = leaderEnd;
    }
}
