/*
 * Builds point manager data from a point record and the transform it is expressed in; each call
 * makes a new object.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal static class PointManagerViewModel
    {
        internal static PointManagerData ToPointManagerData(PointRecord record, Transform coordinateSystem) => new PointManagerData(record, coordinateSystem);
    }
}
