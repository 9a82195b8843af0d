/*
 * Returns the wall's width as Wall.Width gives it, in Revit internal units.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Acorn
    {
        internal static double Invoke(Wall wall) => wall.Width;
    }
}
