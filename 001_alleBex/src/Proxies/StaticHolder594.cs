/*
 * Sets the HasLoadedPlacementView flag of a view placement result to the given value.
 */
namespace alleBex
{
    internal static class StaticHolder594
    {
        internal static void Invoke(ViewPlacementResult result, bool value) => result.HasLoadedPlacementView = value;
    }
}
