/*
 * Assigns the given family symbol to the seismic hanger command's SupportSymbol, replacing any
 * earlier value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0982
    {
        internal static void Invoke(SeismicHangerPlacementCommand command, FamilySymbol symbol) => command.SupportSymbol = symbol;
    }
}
