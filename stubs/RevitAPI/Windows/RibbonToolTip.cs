// A stand-in for Revit's ribbon framework (AdWindows), written from this project's calls; Revit itself can't be had.
using System;
using System.Windows.Media;

namespace Autodesk.Windows
{
    /// <summary>A tooltip with a title and content, expanded (with an image) when the pointer stays on the item.</summary>
    public class RibbonToolTip
    {
        public string Title { get; set; }

        public object Content { get; set; }

        public object ExpandedContent { get; set; }

        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        private object expandedImage;

        public ImageSource ExpandedImage
        {
            get => (ImageSource)expandedImage;
            set => expandedImage = value;
        }

        public Uri HelpSource { get; set; }
    }
}
