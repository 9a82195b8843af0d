/*
 * Sets which dialog result buttons a DevExpress input box will offer, through its argument object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class OasisPool
    {
        internal static void Call(XtraInputBoxArgs args, DialogResult[] buttons) => args.Buttons = buttons;
    }
}
