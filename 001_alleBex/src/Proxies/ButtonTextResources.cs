/*
 * Returns the SpoolConfigurationButtonText text from the project resources.
 */
namespace alleBex
{
    internal static class ButtonTextResources
    {
        internal static string Get() => Properties.Resources.SpoolConfigurationButtonText;
    }
}
