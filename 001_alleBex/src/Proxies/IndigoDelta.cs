/*
 * Subscribes a handler to the Showing event of DevExpress XtraInputBoxArgs; calling it twice with
 * the same handler adds that handler twice.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class IndigoDelta
    {
        internal static void Call(XtraInputBoxArgs args, EventHandler<XtraMessageShowingArgs> handler) => args.Showing += handler;
    }
}
