namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class CreatePackageOrSpoolDialog
    {
        /// <summary>
        /// The name typed for the package: in package mode the package's name, in spool mode the
        /// name the spools are given.
        /// </summary>
        public string PackageName => SpoolName;

        /// <summary>
        /// The number the first spool or package starts from.
        /// </summary>
        public string StartNumber => StartingSpoolNameDynamicNameTextEdit.Text.Trim();

        public string PackageNumber => StartNumber;

        /// <summary>
        /// The title block family of the package's sheet; empty when no sheet is made.
        /// </summary>
        public string Description => TitleBlockName;

        /// <summary>
        /// Whether a sheet is made for the package.
        /// </summary>
        public bool IsPrefab => CreateSheets;

        /// <summary>
        /// Whether the package's sheet is opened once it is made.
        /// </summary>
        public bool AutoNumber => OpenSheets;
    }
}
