/*
 * Reads the form from a DevExpress message-showing event argument, so a handler can reach the
 * dialog being shown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class StaticHolder1104
    {
        internal static Form Call(XtraMessageShowingArgs e) => e.Form;
    }
}
