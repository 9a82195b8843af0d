namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts of the Assign Level dialog: its scope options and the required-level message.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string AssignLevelDialog_ProjectOption => GetString(nameof(AssignLevelDialog_ProjectOption));

        internal static string AssignLevelDialog_SelectionOption => GetString(nameof(AssignLevelDialog_SelectionOption));

        internal static string AssignLevelDialog_ViewOption => GetString(nameof(AssignLevelDialog_ViewOption));

        internal static string RequiredFieldMessage => GetString(nameof(RequiredFieldMessage));
    }
}
