// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    /// <summary>What an item is made from when it is added to a panel.</summary>
    public abstract class RibbonItemData
    {
        private ContextualHelp contextualHelp;

        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public string ToolTip { get; set; }

        public ImageSource ToolTipImage
        {
            get => (ImageSource)ToolTipImageObject;
            set => ToolTipImageObject = value;
        }

        // A WPF value is kept in a field of type object, so that the class still loads where WPF is
        // missing (Mono): only the accessors name the WPF type.
        internal object ToolTipImageObject { get; set; }

        public void SetContextualHelp(ContextualHelp contextualHelp) => this.contextualHelp = contextualHelp;

        internal ContextualHelp GetContextualHelp() => contextualHelp;
    }
}
