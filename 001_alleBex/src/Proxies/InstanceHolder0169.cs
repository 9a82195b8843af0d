/*
 * Returns the FindElementsPaneTitle string from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0169
    {
        internal static string GetValue() => Properties.Resources.FindElementsPaneTitle;
    }
}
