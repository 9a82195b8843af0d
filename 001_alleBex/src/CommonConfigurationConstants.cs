namespace alleBex
{
    /// <summary>
    /// Fixed values the configurations share, read by name from the add-in's resources.
    /// </summary>
    internal static class CommonConfigurationConstants
    {
        /// <summary>
        /// The renumbering configuration.
        /// </summary>
        internal static class Renumber
        {
            /// <summary>
            /// What stands between the parts of a number when no separator is set.
            /// </summary>
            internal static string SeparatorDefault => global::alleBex.Properties.Resources.GetString("RenumberSeparatorDefault");

            /// <summary>
            /// The renumbering rules belong to the model, shared by everyone who works in it.
            /// </summary>
            internal const bool IsUserSpecific = false;

            /// <summary>
            /// The embedded file holding the default renumbering rules.
            /// </summary>
            internal static string DefaultConfigurationResource => global::alleBex.Properties.Resources.GetString("RenumberDefaultConfigurationResource");
        }
    }
}
