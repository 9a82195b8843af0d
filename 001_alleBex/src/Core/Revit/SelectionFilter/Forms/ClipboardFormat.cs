namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// The kind of item the designer's Copy command takes its settings from: another saved
    /// selection filter.
    /// </summary>
    internal static class ClipboardFormat
    {
        internal static string Name => Properties.Resources.CopySourceFilterName;
    }
}
