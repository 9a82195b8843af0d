/*
 * Returns the string stored under the LicensedButtonText resource each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder110
    {
        internal static string Call() => Properties.Resources.LicensedButtonText;
    }
}
