/*
 * Reads the ElementSelectionFilter selection filter held by a spool command.
 */
namespace alleBex
{
    internal static class StaticHolder81
    {
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(SpoolCommandBase command) => command.ElementSelectionFilter;
    }
}
