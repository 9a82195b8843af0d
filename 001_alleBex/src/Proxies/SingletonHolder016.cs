/*
 * Returns the PlacementDocument held by a SeismicHangerPlacementCommand.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder016
    {
        internal static Document Invoke(SeismicHangerPlacementCommand command) => command.PlacementDocument;
    }
}
