namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolRenameDataSource
    {
        /// <summary>
        /// Whether the source holds packages rather than spools.
        /// </summary>
        public bool IsPreFab => PreFabPackages != null;
    }
}
