/*
 * Creates a new DevExpress combo box editor on each call. Both methods do the same, and the new
 * control has no parent until it is added to one.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ComboBoxEditFactory
    {
        internal static ComboBoxEdit Invoke() => new ComboBoxEdit();

        internal static ComboBoxEdit InvokeDirect() => new ComboBoxEdit();
    }
}
