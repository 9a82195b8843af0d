/*
 * Creates a new PointExportExtensions.SelectorCache on each call.
 */
namespace alleBex
{
    internal static class SharedHolder39
    {
        internal static PointExportExtensions.SelectorCache Invoke() => new PointExportExtensions.SelectorCache();
    }
}
