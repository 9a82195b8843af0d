// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
using System.Windows.Controls;

namespace Autodesk.Windows
{
    public class RibbonButton : RibbonItem
    {
        // The WPF orientation is kept as its number, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type. Zero is Horizontal.
        private int orientation;

        /// <summary>Whether the text stands beside the image or below it.</summary>
        public Orientation Orientation
        {
            get => (Orientation)orientation;
            set => orientation = (int)value;
        }
    }
}
