/*
 * Sets the editor an XtraInputBox shows for input, replacing its default text editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Holder0566
    {
        internal static void Call(XtraInputBoxArgs args, BaseEdit editor) => args.Editor = editor;
    }
}
