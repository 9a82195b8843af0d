/*
 * Sets the multi-run configuration's TopOffset to the given spacing value.
 */
namespace alleBex
{
    internal static class Slot0562
    {
        internal static void Invoke(MultiRunConfigData options, double spacing) => options.TopOffset = spacing;
    }
}
