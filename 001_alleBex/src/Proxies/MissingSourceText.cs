/*
 * Returns the PlacementCornerMissingFormat string from the project resources.
 */
namespace alleBex
{
    internal static class MissingSourceText
    {
        internal static string Invoke() => Properties.Resources.PlacementCornerMissingFormat;
    }
}
