namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The kind of an export destination row: File once a destination (exporter) is chosen for it,
    /// None before.
    /// </summary>
    public enum ExportDestinationType
    {
        None,
        File
    }
}
