/*
 * Sets the checked state of a DevExpress CheckEdit from a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckedSetter
    {
        /// <summary>
        /// A change in value fires the control's CheckedChanged handlers.
        /// </summary>
        internal static void Invoke(CheckEdit checkEdit, bool value) => checkEdit.Checked = value;
    }
}
