/*
 * Reads the configure-selection button caption from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11312
    {
        internal static string Invoke() => Properties.Resources.ConfigureSelectionButtonText;
    }
}
