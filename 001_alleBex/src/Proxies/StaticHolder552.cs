/*
 * Sets the IsComplete flag of a placement context to the given value.
 */
namespace alleBex
{
    internal static class StaticHolder552
    {
        internal static void Invoke(PlacementContext placement, bool complete) => placement.IsComplete = complete;
    }
}
