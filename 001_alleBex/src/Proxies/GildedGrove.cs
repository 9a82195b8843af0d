/*
 * Returns the ExecutionConfirmationCaption string from PowerShellResources on each call.
 */
namespace alleBex
{
    internal static class GildedGrove
    {
        internal static string Get() => PowerShellResources.ExecutionConfirmationCaption;
    }
}
