/*
 * Creates a fresh FamilyContentLoader.DelegateCache on each call.
 */
namespace alleBex
{
    internal static class EdgeDetector
    {
        internal static FamilyContentLoader.DelegateCache Invoke() => new FamilyContentLoader.DelegateCache();
    }
}
