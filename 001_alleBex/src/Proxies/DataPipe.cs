/*
 * Gives the array of levels held by a hanger placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DataPipe
    {
        internal static Level[] Get(HangerPlacementBase placement) => placement.Levels;
    }
}
