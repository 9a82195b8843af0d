namespace alleBex
{
    /// <summary>
    /// Fixed values the configurations share.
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
            internal const string SeparatorDefault = "-";

            /// <summary>
            /// The renumbering rules belong to the model, shared by everyone who works in it.
            /// </summary>
            internal const bool IsUserSpecific = false;

            /// <summary>
            /// The embedded file holding the default renumbering rules.
            /// </summary>
            internal const string DefaultConfigurationResource = "RenumberConfiguration.xml";
        }
    }
}
