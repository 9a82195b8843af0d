/*
 * Runs a supplied dialog-showing delegate and returns the DialogResult it produces.
 */
using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class IndigoFalcon
    {
        internal static DialogResult Invoke(Func<DialogResult> showDialog) => showDialog();
    }
}
