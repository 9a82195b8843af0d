/*
 * Sets the text edit style on a DevExpress button-edit repository item; Call and Invoke make the
 * same assignment, so callers may use either with identical effect.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Mere
    {
        internal static void Call(RepositoryItemButtonEdit properties, TextEditStyles style) => properties.TextEditStyle = style;

        internal static void Invoke(RepositoryItemButtonEdit properties, TextEditStyles style) => properties.TextEditStyle = style;
    }
}
