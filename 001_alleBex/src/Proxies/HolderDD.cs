/*
 * Returns the Properties.Resources.ReloadLicenseQuestionFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderDD
    {
        internal static string Call() => Properties.Resources.ReloadLicenseQuestionFormat;
    }
}
