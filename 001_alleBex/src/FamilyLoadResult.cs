namespace alleBex
{
    /// <summary>
    /// The load options of one family load that also tell afterwards whether the family came from
    /// its file: Revit asks back only when it loads a file that holds the family, so a load that
    /// was never asked about found no file to load.
    /// </summary>
    internal sealed class FamilyLoadResult : FamilyLoadOptions
    {
        /// <summary>
        /// True when no family file was loaded.
        /// </summary>
        public bool FileNotFound => !FamilyLoadAttempted;
    }
}
