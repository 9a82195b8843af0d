/*
 * Call and Invoke both return the Items collection of a DevExpress RepositoryItemComboBox, the
 * list of choices offered by combo box editors built from it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Holder0862
    {
        internal static ComboBoxItemCollection Call(RepositoryItemComboBox properties) => properties.Items;

        internal static ComboBoxItemCollection Invoke(RepositoryItemComboBox properties) => properties.Items;
    }
}
