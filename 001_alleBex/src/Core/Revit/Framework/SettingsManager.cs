namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The session's settings by key: the values live in the same store as each
    /// <see cref="Setting{ElementType2}"/> of that key, so a setting of the key reads what is set here.
    /// </summary>
    internal static class SettingsManager
    {
        internal static void SetValue<T>(string key, T value) => new Setting<T>(key).Value = value;
    }
}
