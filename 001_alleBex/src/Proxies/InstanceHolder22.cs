/*
 * Creates a new instance of the delegate cache nested in the rod hanger layout.
 */
namespace alleBex
{
    internal static class InstanceHolder22
    {
        internal static RodHangerLayout.DelegateCache Get() => new RodHangerLayout.DelegateCache();
    }
}
