using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// What the add-in's dialogs are shown over, and the entry that stands for no choice.
    /// </summary>
    internal static class DialogOwnerHelper
    {
        /// <summary>
        /// Revit's main window, the owner of the add-in's message boxes.
        /// </summary>
        internal static IWin32Window Owner => ColorizerSettingsKey.OwnerWindow;

        /// <summary>
        /// The owner a dialog gets when none is given: Revit's main window.
        /// </summary>
        internal static IWin32Window Default => ColorizerSettingsKey.OwnerWindow;

        /// <summary>
        /// The list entry that stands for no choice.
        /// </summary>
        internal static string None => Properties.Resources.NoneEntry;
    }
}
