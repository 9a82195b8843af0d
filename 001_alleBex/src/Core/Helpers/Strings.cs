namespace alleBex.Core.Helpers
{
    /// <summary>
    /// Words and parameter names shared by the system family screens; each value is the
    /// constant's own name written out.
    /// </summary>
    internal static class Strings
    {
        internal const string SYSTEM = "System";

        internal const string CLASSIFICATION = "Classification";

        internal const string TYPE = "Type";

        internal const string SYSTEM_NAME = "System Name";

        internal const string SYSTEM_ABBREVIATION = "System Abbreviation";

        internal const string SYSTEM_COLOR = "System Color";

        internal const string DISPLAY_SYSTEM_NAME = "Display System Name";

        internal const string MECHANICAL = "Mechanical";
    }
}
