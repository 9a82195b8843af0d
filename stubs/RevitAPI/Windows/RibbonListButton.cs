// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Windows
{
    /// <summary>A button that opens a list of buttons.</summary>
    public class RibbonListButton : RibbonButton
    {
        /// <summary>Whether the button's face shows the item last run from its list.</summary>
        public bool IsSynchronizedWithCurrentItem { get; set; }
    }
}
