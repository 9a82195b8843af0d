/*
 * Returns how many levels an array of Level holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelArrayCounter
    {
        internal static int GetLevelArrayLength(Level[] levels) => levels.Length;
    }
}
