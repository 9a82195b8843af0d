/*
 * Returns the Levels array held by a SeismicHangerPlacementCommand.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelsAccessor
    {
        internal static Level[] Invoke(SeismicHangerPlacementCommand command) => command.Levels;
    }
}
