namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolRenameManager
    {
        /// <summary>
        /// Whether spools are renamed; otherwise packages are.
        /// </summary>
        private bool SelectSource => AllSpools != null;
    }
}
