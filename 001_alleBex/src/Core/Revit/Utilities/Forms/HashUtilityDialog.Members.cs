namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class HashUtilityDialog
    {
        /// <summary>
        /// Asks whether to go on although some rules still have an unresolved status (a missing
        /// or invalid output profile); true to go on.
        /// </summary>
        private bool ShowMissingOutputProfileMessageDialog()
        {
            return Dialogs.Confirm(Resources.MissingOutputProfileQuestion, Text);
        }
    }

    /// <summary>
    /// The choices of when a rule runs, with their descriptions.
    /// </summary>
    internal static class ExecuteOnDescriptions
    {
        internal static System.Collections.Generic.Dictionary<SelectionFilter.ExecuteOn, string> Items => SelectionFilterRegistry.ExecuteOnDescriptions;

        internal static string NullText => Resources.ExecuteOnNullText;
    }

    /// <summary>
    /// The title, icon and help link of the hash utility.
    /// </summary>
    internal sealed class ResourceHandler
    {
        public string CORDINATOR_HASH_UTILITY => Resources.HashUtilityTitle;

        public System.IO.Stream LOGO_1 => ReflectionExtensions.OpenEmbeddedResource(typeof(ResourceHandler).Assembly, Resources.HashUtilityIconName);

        public string HELP_LINK => Resources.HashUtilityHelpLink;
    }
}
