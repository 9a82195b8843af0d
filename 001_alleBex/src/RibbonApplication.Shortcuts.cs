using System.Linq;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal sealed partial class RibbonApplication
    {
        /// <summary>
        /// Runs the shortcut of the button the user chose: the current button of the split button
        /// on the product's tab that holds the shortcut buttons.
        /// </summary>
        internal Result RunCurrentShortcut()
        {
            if (Buttons == null)
                return Result.Failed;
            PushButton[] shortcutButtons = Buttons.Where(entry => entry != null).Select(entry => entry.Button).Where(button => button != null).ToArray();
            UIControlledApplication application = ApplicationBase.ControlledApplication;
            SplitButton container = application == null || ApplicationBase.CurrentProductName == null
                ? null
                : application.GetRibbonPanels(ApplicationBase.CurrentProductName)
                    .SelectMany(panel => panel.GetItems())
                    .OfType<SplitButton>()
                    .FirstOrDefault(split => split.GetItems().Any(shortcutButtons.Contains));
            PushButton current = container?.CurrentButton;
            ButtonEntry entry = Buttons.FirstOrDefault(candidate => candidate?.Button != null && candidate.Button == current);
            if (entry?.ClickMethod == null)
                return Result.Failed;
            entry.ClickMethod();
            return Result.Succeeded;
        }
    }
}
