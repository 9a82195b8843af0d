/*
 * Returns the OfflineLicenseText string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder096
    {
        internal static string Call() => Properties.Resources.OfflineLicenseText;
    }
}
