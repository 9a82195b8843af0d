namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the offset tools' dialogs.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string OffsetAnglesDialogName => GetString(nameof(OffsetAnglesDialogName));

        internal static string OffsetAnglesHelpTopic => GetString(nameof(OffsetAnglesHelpTopic));
    }
}
