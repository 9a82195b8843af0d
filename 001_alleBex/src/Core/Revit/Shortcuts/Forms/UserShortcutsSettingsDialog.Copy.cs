using System.Linq;

namespace alleBex.Core.Revit.Shortcuts.Forms
{
    internal sealed partial class UserShortcutsSettingsDialog
    {
        /// <summary>
        /// A copy of each shortcut the dialog holds, so the stored settings share no object with
        /// the dialog.
        /// </summary>
        public UserShortcut[] CloneSettingCollection() => Shortcuts.Select(shortcut => ReflectionExtensions.CreateCopy(shortcut)).ToArray();
    }
}
