/*
 * Reads the array of levels that a sleeve builder holds as CurrentLevels. Call and Invoke are
 * identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1287
    {
        internal static Level[] Call(SleeveBuilder builder) => builder.CurrentLevels;

        internal static Level[] Invoke(SleeveBuilder builder) => builder.CurrentLevels;
    }
}
