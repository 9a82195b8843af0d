/*
 * Call, GetValue and Invoke are identical factories. Each builds a new XtraInputBoxArgs from an
 * owner window, prompt text, caption and default response, in that order, and returns it without
 * showing anything. DevExpress XtraInputBox.Show accepts these args to display the input box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SentinelHolder35
    {
        internal static XtraInputBoxArgs Call(IWin32Window owner, string prompt, string caption, object defaultResponse) => new XtraInputBoxArgs(owner, prompt, caption, defaultResponse);

        internal static XtraInputBoxArgs GetValue(IWin32Window owner, string prompt, string caption, object defaultResponse) => new XtraInputBoxArgs(owner, prompt, caption, defaultResponse);

        internal static XtraInputBoxArgs Invoke(IWin32Window owner, string prompt, string caption, object defaultResponse) => new XtraInputBoxArgs(owner, prompt, caption, defaultResponse);
    }
}
