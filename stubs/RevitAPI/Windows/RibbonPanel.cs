// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Windows
{
    /// <summary>A panel as the ribbon itself shows it. Each panel of Revit's own ribbon API stands on one of these.</summary>
    public class RibbonPanel
    {
        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        private object customPanelTitleBarBackground;

        public Brush CustomPanelTitleBarBackground
        {
            get => (Brush)customPanelTitleBarBackground;
            set => customPanelTitleBarBackground = value;
        }
    }
}
