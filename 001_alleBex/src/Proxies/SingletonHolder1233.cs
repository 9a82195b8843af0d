/*
 * Returns a face's edges as curve loops, with one loop for each boundary, including the loops
 * around openings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1233
    {
        internal static IList<CurveLoop> GetCurveLoops(Face face) => face.GetEdgesAsCurveLoops();
    }
}
