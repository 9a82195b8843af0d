/*
 * Supplies the license button text from the project's string resources.
 */
namespace alleBex
{
    internal static class Dahlia
    {
        internal static string Invoke() => Properties.Resources.LicenseButtonText;
    }
}
