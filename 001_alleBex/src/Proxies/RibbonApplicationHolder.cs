/*
 * Returns the shared instance exposed by RibbonApplication.Instance on each call.
 */
namespace alleBex
{
    internal static class RibbonApplicationHolder
    {
        internal static RibbonApplication Invoke() => RibbonApplication.Instance;
    }
}
