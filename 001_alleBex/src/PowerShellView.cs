namespace alleBex
{
    /// <summary>
    /// The texts of picking elements in the active view for a PowerShell test.
    /// </summary>
    internal static class PowerShellView
    {
        internal static string ActiveViewText => PowerShellResources.ActiveViewPickPrompt;
    }
}
