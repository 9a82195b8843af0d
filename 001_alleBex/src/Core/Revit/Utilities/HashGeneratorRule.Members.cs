namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The name under which the hash rules are shown in the configuration exchange.
    /// </summary>
    internal sealed class BatchTypeDisplay
    {
        public string ApplicableType => Resources.ApplicableTypeDisplay;
    }

    /// <summary>
    /// How new rules start in the change tracking of the configuration grids.
    /// </summary>
    internal static class NumericFormat
    {
        /// <summary>
        /// A rule made in the grid (or while reading a batch) starts as new.
        /// </summary>
        internal static bool PropertiesInBatchMode => true;
    }
}
