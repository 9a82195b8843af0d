// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// An item added to a ribbon panel, holding what its data gave it. It stands on an item of the
    /// ribbon framework (Autodesk.Windows), kept in a non-public field: its text, images,
    /// visibility and state are that item's.
    /// </summary>
    public abstract class RibbonItem
    {
        private readonly Autodesk.Windows.RibbonItem ribbonItem;
        private readonly ContextualHelp contextualHelp;
        private string toolTip;

        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        private object toolTipImage;

        internal RibbonItem(RibbonItemData data, Autodesk.Windows.RibbonItem ribbonItem)
        {
            this.ribbonItem = ribbonItem;
            Name = data.Name;
            ToolTip = data.ToolTip;
            toolTipImage = data.ToolTipImageObject;
            contextualHelp = data.GetContextualHelp();
        }

        public string Name { get; }

        public string ItemText
        {
            get => ribbonItem.Text;
            set => ribbonItem.Text = value;
        }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                ribbonItem.ToolTip = value;
            }
        }

        public ImageSource ToolTipImage
        {
            get => (ImageSource)toolTipImage;
            set => toolTipImage = value;
        }

        public bool Enabled
        {
            get => ribbonItem.IsEnabled;
            set => ribbonItem.IsEnabled = value;
        }

        public bool Visible
        {
            get => ribbonItem.IsVisible;
            set => ribbonItem.IsVisible = value;
        }

        public ContextualHelp GetContextualHelp() => contextualHelp;

        /// <summary>
        /// The ribbon framework's item this item stands on (the stand-in's way to what an add-in
        /// reaches through the framework).
        /// </summary>
        public Autodesk.Windows.RibbonItem InnerItem => ribbonItem;
    }
}
