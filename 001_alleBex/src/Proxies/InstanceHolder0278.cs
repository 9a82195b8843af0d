namespace alleBex
{
    internal static class InstanceHolder0278
    {
        /// <summary>
        /// Help link text, read from a static on EulaCommand.
        /// </summary>
        internal static string Invoke() => EulaCommand.HelpLinkUrl;
    }
}
