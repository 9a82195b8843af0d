using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// Turns the points that other parts of the add-in compute (the points of fabrication parts)
    /// into point manager rows.
    /// </summary>
    internal static class PointManagerViewModel
    {
        /// <summary>
        /// The row of a computed point, in the given coordinate system; it is marked computed, so
        /// the point manager updates its status rather than placing an element for it.
        /// </summary>
        internal static PointManagerData ToPointManagerData(PointRecord record, Transform coordinateSystem)
        {
            var data = new PointManagerData(record, coordinateSystem);
            data.StatusInfo.IsComputed = true;
            return data;
        }
    }
}
