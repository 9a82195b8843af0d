using System.Drawing;

namespace alleBex.Core.Revit.Shortcuts.Forms
{
    /// <summary>
    /// The texts and pictures of the keyboard shortcut settings.
    /// </summary>
    internal static class Resources
    {
        public static KeyboardShortcutResources KeyboardShortcuts { get; } = new KeyboardShortcutResources();
    }

    /// <summary>
    /// The texts and the icon of the keyboard shortcuts command; read by name from the add-in's
    /// resources (alleBex.Properties.Resources).
    /// </summary>
    internal sealed class KeyboardShortcutResources
    {
        public string KeyboardShortcuts => global::alleBex.Properties.Resources.KeyboardShortcutsText;

        public string KeyboardShortcutsHelpTurnips => global::alleBex.Properties.Resources.KeyboardShortcutsDisplayName;

        public Bitmap KeyboardShortcut32 => global::alleBex.Properties.Resources.ResourceManager.GetObject(nameof(KeyboardShortcut32)) as Bitmap;
    }
}
