/*
 * Returns the localized confirmation text for enabling PowerShell in selection filters.
 */
namespace alleBex
{
    internal static class InstanceHolder1296
    {
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.ConfirmEnablePowerShell;
    }
}
