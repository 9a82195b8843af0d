/*
 * Sets whether a category selection filter keeps fabrication parts only.
 */
namespace alleBex
{
    internal static class FennelSlot
    {
        internal static void Invoke(CategorySelectionFilter filter, bool fabricationPartsOnly) => filter.FabPartsOnly = fabricationPartsOnly;
    }
}
