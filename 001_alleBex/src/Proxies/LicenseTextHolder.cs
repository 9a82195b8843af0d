/*
 * Returns the LicenseLabel string from the project's resources.
 */
namespace alleBex
{
    internal static class LicenseTextHolder
    {
        internal static string Call() => Properties.Resources.LicenseLabel;
    }
}
