/*
 * Assigns an array of Revit levels to a seismic hanger placement command.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0886
    {
        internal static void Invoke(SeismicHangerPlacementCommand command, Level[] levels) => command.Levels = levels;
    }
}
