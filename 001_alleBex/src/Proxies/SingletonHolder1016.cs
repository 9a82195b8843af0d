/*
 * Returns the combo box repository item behind a DevExpress ComboBoxEdit, the object through which
 * its items list and other settings are configured.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder1016
    {
        internal static RepositoryItemComboBox Call(ComboBoxEdit editor) => editor.Properties;
    }
}
