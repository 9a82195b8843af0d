using Autodesk.Revit.UI;

using alleBex.Core.Revit.Framework;
using alleBex.Mechanical.Revit;

namespace alleBex
{
    /// <summary>
    /// Puts a command's button on the add-in's tab, on the utilities panel (made when missing).
    /// </summary>
    internal static class RibbonProvider
    {
        internal static PushButton CreateButtonPushButton<TCommand>(UIControlledApplication application) where TCommand : ExternalCommandBase, new() =>
            RibbonExtensions.GetOrCreateRibbonPanel(application, ApplicationBase.CurrentProductName, RibbonResources.UtilitiesPanelText).AddPushButton<TCommand>();
    }
}
