/*
 * Creates a new ColorizerApplier.DelegateCache on each call.
 */
namespace alleBex
{
    internal static class Holder274
    {
        internal static ColorizerApplier.DelegateCache Call() => new ColorizerApplier.DelegateCache();
    }
}
