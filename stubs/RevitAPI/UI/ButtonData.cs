// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text)
            : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }

        public ImageSource Image
        {
            get => (ImageSource)ImageObject;
            set => ImageObject = value;
        }

        public ImageSource LargeImage
        {
            get => (ImageSource)LargeImageObject;
            set => LargeImageObject = value;
        }

        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        internal object ImageObject { get; set; }

        internal object LargeImageObject { get; set; }
    }
}
