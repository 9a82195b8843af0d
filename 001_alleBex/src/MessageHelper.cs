/*
 * Shows OK-only message boxes at three severities over a given owner window, each routed through
 * one shared Show method.
 */
using System.Windows.Forms;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Message boxes over a given owner window, captioned with the product's name.
    /// </summary>
    internal static class MessageHelper
    {
        internal static void ShowInformation(string text, IWin32Window owner) => Show(text, owner, MessageBoxIcon.Information);

        internal static void ShowWarning(string text, IWin32Window owner) => Show(text, owner, MessageBoxIcon.Warning);

        internal static void ShowError(string text, IWin32Window owner) => Show(text, owner, MessageBoxIcon.Error);

        private static void Show(string text, IWin32Window owner, MessageBoxIcon icon)
        {
            // When the product name is null, the caption is empty instead.
            MessageBox.Show(owner, text, ApplicationBase.CurrentProductName ?? "", MessageBoxButtons.OK, icon);
        }
    }
}
