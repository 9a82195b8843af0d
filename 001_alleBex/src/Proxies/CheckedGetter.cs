/*
 * Reads whether a DevExpress CheckEdit control is checked, as a plain bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckedGetter
    {
        internal static bool Invoke(CheckEdit checkEdit) => checkEdit.Checked;
    }
}
