/*
 * Creates a new SeismicHangerPlacementCommand.SelectionFilters instance.
 */
namespace alleBex
{
    internal static class Ballast
    {
        internal static SeismicHangerPlacementCommand.SelectionFilters Invoke() => new SeismicHangerPlacementCommand.SelectionFilters();
    }
}
