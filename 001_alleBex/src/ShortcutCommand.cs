using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Shortcuts.Forms;

namespace alleBex
{
    /// <summary>
    /// The command of the user shortcut buttons: it opens the shortcut of the button the user chose.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ShortcutCommand : ExternalCommandBase
    {
        protected override string ButtonText => Resources.KeyboardShortcuts.KeyboardShortcuts;

        public override string HelpUrl => new ShortcutSettingsCommand().HelpUrl;

        /// <summary>
        /// The default shortcut image, which the shortcut buttons show until their own icon is set.
        /// </summary>
        public override Stream IconResource => ApplicationBase.DefaultShortcutImage;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return RibbonApplication.Instance == null ? Result.Failed : RibbonApplication.Instance.RunCurrentShortcut();
        }
    }
}
