/*
 * Maps an origin to its display text from PointsResources.
 */
namespace alleBex.Core.Revit.Points
{
    internal static class OriginPointExtensions
    {
        /// <summary>
        /// The display text of the origin.
        /// </summary>
        internal static string Description(this OriginPoint origin)
        {
            switch (origin)
            {
                case OriginPoint.ProjectBasePoint:
                    return PointsResources.Origin_ProjectBasePoint;
                case OriginPoint.SurveyPoint:
                    return PointsResources.Origin_SurveyPoint;
                // Any other value, InternalOrigin or one outside the enum, gets the internal
                // origin's text.
                default:
                    return PointsResources.Origin_InternalOrigin;
            }
        }
    }
}
