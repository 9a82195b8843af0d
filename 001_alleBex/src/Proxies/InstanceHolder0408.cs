namespace alleBex
{
    internal static class InstanceHolder0408
    {
        /// <summary>
        /// This is a static field, so the last write wins for every caller.
        /// </summary>
        internal static void Invoke(string value) => ConfigureSystemFamilyCommand.HelpLinkUrl = value;
    }
}
