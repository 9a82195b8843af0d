/*
 * Creates a new AddinApplication.DelegateCache through its parameterless constructor on every
 * call.
 */
namespace alleBex
{
    internal static class Holder945
    {
        internal static AddinApplication.DelegateCache Call() => new AddinApplication.DelegateCache();
    }
}
