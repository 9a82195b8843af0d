namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the system family placement dialog: its messages, the tool tip of a parameter
    /// column and the name of the placing transaction.
    /// </summary>
    internal sealed partial class Resources
    {
        /// <summary>
        /// The texts the configuration form reads by number.
        /// </summary>
        internal static Resources Instance { get; } = new Resources();

        /// <summary>
        /// A text of the hidden data, by its number (StringResource: not part of this build).
        /// </summary>
        internal string GetText(int offset) => StringResource.ReadString(offset);

        internal static string NoLoadedTypesMessage => GetString(nameof(NoLoadedTypesMessage));

        internal static string ParameterColumnToolTip => GetString(nameof(ParameterColumnToolTip));

        internal static string LibraryNotFoundMessage => GetString(nameof(LibraryNotFoundMessage));

        internal static string PlaceTypesTransactionName => GetString(nameof(PlaceTypesTransactionName));

        internal static string SystemTypeNameMissingMessage => GetString(nameof(SystemTypeNameMissingMessage));

        internal static string SystemTypeNameRepeatedMessage => GetString(nameof(SystemTypeNameRepeatedMessage));

        internal static string SystemTypeNotLoadedStatus => GetString(nameof(SystemTypeNotLoadedStatus));

        internal static string SystemFamilyConfigurationNotLoadedMessage => GetString(nameof(SystemFamilyConfigurationNotLoadedMessage));
    }
}
