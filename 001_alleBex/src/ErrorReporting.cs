namespace alleBex
{
    /// <summary>
    /// Where failures of background work are reported.
    /// </summary>
    internal static class ErrorReporting
    {
        internal static WindowService CurrentWindowService => WindowService.Current;
    }
}
