/*
 * Returns the SectionLeftLabel string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder77
    {
        internal static string GetName() => Properties.Resources.SectionLeftLabel;
    }
}
