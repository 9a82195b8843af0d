/*
 * Supplies the spool-hanger button text from the project's string resources.
 */
namespace alleBex
{
    internal static class ConfigLoader
    {
        internal static string Invoke() => Properties.Resources.SpoolHangerButtonText;
    }
}
