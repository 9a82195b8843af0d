/*
 * Holds an element's line and three distances, and caches the line's two endpoints when the record
 * is built.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed record InsulationGeometry(Element Element, Line Line, double OriginToSide, double OriginToTop, double InsulationThickness)
    {
        /// <summary>
        /// The endpoint is read once at construction rather than on each access.
        /// </summary>
        public XYZ Endpoint1 { get; } = Line.GetEndPoint(0);

        public XYZ Endpoint2 { get; } = Line.GetEndPoint(1);
    }
}
