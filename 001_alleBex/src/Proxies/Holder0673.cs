/*
 * Returns the FindElementsPaneLabel string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0673
    {
        internal static string GetValue() => Properties.Resources.FindElementsPaneLabel;
    }
}
