namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the compare data command.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string CompareDataButtonText => GetString(nameof(CompareDataButtonText));

        internal static string CompareDataDisplayName => GetString(nameof(CompareDataDisplayName));

        internal static string CompareDataHelpUrl => GetString(nameof(CompareDataHelpUrl));
    }
}
