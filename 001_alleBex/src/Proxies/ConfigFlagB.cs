/*
 * Sets the static SleeveBuilder.ShowPlaceAlignmentLockOption flag to the given value.
 */
namespace alleBex
{
    internal static class ConfigFlagB
    {
        internal static void Invoke(bool value) => SleeveBuilder.ShowPlaceAlignmentLockOption = value;
    }
}
