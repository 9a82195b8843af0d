// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Windows
{
    /// <summary>An item as the ribbon itself shows it. Each item of Revit's own ribbon API stands on one of these.</summary>
    public class RibbonItem
    {
        public string Text { get; set; }

        public bool ShowText { get; set; } = true;

        public bool ShowImage { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        public bool IsEnabled { get; set; } = true;

        public RibbonItemSize Size { get; set; }

        /// <summary>A string, or a RibbonToolTip.</summary>
        public object ToolTip { get; set; }

        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        private object image;
        private object largeImage;

        public ImageSource Image
        {
            get => (ImageSource)image;
            set => image = value;
        }

        public ImageSource LargeImage
        {
            get => (ImageSource)largeImage;
            set => largeImage = value;
        }

        internal object ImageObject
        {
            get => image;
            set => image = value;
        }

        internal object LargeImageObject
        {
            get => largeImage;
            set => largeImage = value;
        }
    }
}
