/*
 * Supplies the seismic-support button text from the project's string resources.
 */
namespace alleBex
{
    internal static class CommandTextResources2
    {
        internal static string Invoke() => Properties.Resources.SeismicSupportButtonText;
    }
}
