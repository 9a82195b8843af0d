namespace alleBex
{
    /// <summary>
    /// Tells whether the stored sign-in settings changed since they were last saved.
    /// </summary>
    internal static class SettingsState
    {
        internal static bool IsDirty { get; private set; }

        internal static void SetDirty(bool dirty)
        {
            IsDirty = dirty;
        }
    }
}
