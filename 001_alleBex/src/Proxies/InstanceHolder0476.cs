namespace alleBex
{
    internal static class InstanceHolder0476
    {
        /// <summary>
        /// Reads the confirmation text on every call; this class keeps no copy.
        /// </summary>
        internal static string Call() => ExtensionResources.LargeRefreshConfirmText;
    }
}
