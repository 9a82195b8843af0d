namespace alleBex
{
    /// <summary>
    /// Texts that show work in progress.
    /// </summary>
    internal static class Animations
    {
        /// <summary>
        /// Shown while a list is still being loaded.
        /// </summary>
        internal static string Spinner => "…";
    }
}
