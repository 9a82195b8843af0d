// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    /// <summary>An item with a text and images: a push button, a pulldown or a split button.</summary>
    public abstract class RibbonButton : RibbonItem
    {
        private readonly Autodesk.Windows.RibbonButton ribbonButton;

        internal RibbonButton(ButtonData data, Autodesk.Windows.RibbonButton ribbonButton)
            : base(data, ribbonButton)
        {
            this.ribbonButton = ribbonButton;
            ItemText = data.Text;
            ribbonButton.ImageObject = data.ImageObject;
            ribbonButton.LargeImageObject = data.LargeImageObject;
        }

        public ImageSource Image
        {
            get => ribbonButton.Image;
            set => ribbonButton.Image = value;
        }

        public ImageSource LargeImage
        {
            get => ribbonButton.LargeImage;
            set => ribbonButton.LargeImage = value;
        }
    }
}
