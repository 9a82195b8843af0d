// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraBars.ViewInfo
{
    /// <summary>Which link of a bar manager is highlighted.</summary>
    public class BarSelectionInfo
    {
        public BarItemLink HighlightedLink { get; private set; }

        public void SetHighlightedLink(BarItemLink link) => HighlightedLink = link;
    }
}
