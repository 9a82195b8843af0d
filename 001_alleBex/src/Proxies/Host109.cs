/*
 * Returns the PlacementTooNarrowFormat text from the project resources.
 */
namespace alleBex
{
    internal static class Host109
    {
        internal static string Invoke() => Properties.Resources.PlacementTooNarrowFormat;
    }
}
