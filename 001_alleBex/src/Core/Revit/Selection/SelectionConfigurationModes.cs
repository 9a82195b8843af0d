namespace alleBex.Core.Revit.Selection
{
    /// <summary>
    /// What a selection filter is built for. Row: the filter of one grid row (one rule), kept
    /// inside the row rather than saved as a named filter.
    /// </summary>
    internal enum SelectionConfigurationModes
    {
        Row = 0
    }
}
