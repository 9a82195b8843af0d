namespace alleBex.Properties
{
    /// <summary>
    /// The texts of the ribbon commands that the add-in's start (Mechanical/Revit/Application.cs)
    /// names and whose classes are written from their callers.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string MajExportFileFilter => GetString(nameof(MajExportFileFilter));

        internal static string MajExportNoPartsMessage => GetString(nameof(MajExportNoPartsMessage));

        internal static string PredictiveSpoolSettingsButtonText => GetString(nameof(PredictiveSpoolSettingsButtonText));

        internal static string SharedParametersFileButtonText => GetString(nameof(SharedParametersFileButtonText));

        internal static string SharedParametersFileDisplayName => GetString(nameof(SharedParametersFileDisplayName));

        internal static string SharedParametersFileFilter => GetString(nameof(SharedParametersFileFilter));
    }
}
