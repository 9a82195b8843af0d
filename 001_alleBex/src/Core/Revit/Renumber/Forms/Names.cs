namespace alleBex.Core.Revit.Renumber.Forms
{
    /// <summary>
    /// The names of the renumbering commands that run scripts.
    /// </summary>
    internal static class Names
    {
        /// <summary>
        /// The common numbering script of a renumbering rule.
        /// </summary>
        internal static string Command_PowerShell_CommonNumbering => RenumberResources.CommonNumberingCommandName;
    }
}
