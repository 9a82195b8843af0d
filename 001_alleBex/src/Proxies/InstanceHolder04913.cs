namespace alleBex
{
    internal static class InstanceHolder04913
    {
        /// <summary>
        /// This is a static field shared by every caller, and the last write wins.
        /// </summary>
        internal static void Invoke(string value) => ConfigureSelectionCommand.HelpLinkUrl = value;
    }
}
