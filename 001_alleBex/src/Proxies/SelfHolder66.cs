/*
 * Shows the manual sleeves dialog modally and returns its DialogResult once the user closes it.
 */
using System.Windows.Forms;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SelfHolder66
    {
        internal static DialogResult Invoke(ManualSleevesDialog dialog) => dialog.ShowDialog();
    }
}
