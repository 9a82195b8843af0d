/*
 * Holds two unrelated readers: Invoke returns the Line of an insulation geometry, and Get returns
 * the Width of manual sleeve parameters.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SizeHolder
    {
        internal static Line Invoke(InsulationGeometry geometry) => geometry.Line;

        internal static double Get(alleBex.Core.Revit.Sleeves.Forms.ManualSleeveParameters parameters) => parameters.Width;
    }
}
