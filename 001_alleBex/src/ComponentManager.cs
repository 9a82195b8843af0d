using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The host's components the add-in's panes are registered with and looked up in.
    /// </summary>
    internal static class ComponentManager
    {
        /// <summary>
        /// The application Revit started the add-in with: it registers the dockable panes and
        /// gives them back by id.
        /// </summary>
        public static UIControlledApplication UIApplication => ApplicationBase.ControlledApplication;
    }
}
