/*
 * Appends every value of an object array to a DevExpress ComboBoxItemCollection in one AddRange
 * call; Call and Invoke perform the same AddRange on the items they are given.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class HolderCR
    {
        internal static void Call(ComboBoxItemCollection items, object[] values) => items.AddRange(values);

        internal static void Invoke(ComboBoxItemCollection items, object[] values) => items.AddRange(values);
    }
}
