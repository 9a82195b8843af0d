/*
 * Both methods show a modal DevExpress XtraInputBox configured by args and return the value it
 * produces, typed as object. They are interchangeable.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SharedHolder302
    {
        internal static object Call(XtraInputBoxArgs args) => XtraInputBox.Show(args);

        internal static object Invoke(XtraInputBoxArgs args) => XtraInputBox.Show(args);
    }
}
