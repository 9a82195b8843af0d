namespace alleBex
{
    /// <summary>
    /// The help pages of the add-in's features on the web.
    /// </summary>
    internal static class alleBexWeb
    {
        /// <summary>
        /// The help page of the reporting tables and elements: the link the reports command was
        /// given at start.
        /// </summary>
        internal static string ReportingElements => ReportsCommand.HelpLinkUrl;
    }
}
