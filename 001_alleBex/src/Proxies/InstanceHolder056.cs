namespace alleBex
{
    internal static class InstanceHolder056
    {
        /// <summary>
        /// This is a format string, so callers must supply matching arguments.
        /// </summary>
        internal static string GetPropertiesGridDisplayNameFormat() => Properties.Resources.PropertiesGridDisplayNameFormat;
    }
}
