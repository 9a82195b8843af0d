/*
 * Returns the duct insulation tags button text from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder102
    {
        internal static string Invoke() => Properties.Resources.DuctInsulationTagsButtonText;
    }
}
