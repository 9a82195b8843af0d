/*
 * Returns the point coordinate system data that a point manager's Settings method gives.
 */
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal static class ExportContextReader
    {
        internal static PointCoordinateSystemData GetOptions(PointManager manager) => manager.Settings();
    }
}
