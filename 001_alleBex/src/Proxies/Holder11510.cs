/*
 * Replaces the sleeve builder's CurrentLevels with the given array of levels.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder11510
    {
        internal static void Call(SleeveBuilder builder, Level[] levels) => builder.CurrentLevels = levels;
    }
}
