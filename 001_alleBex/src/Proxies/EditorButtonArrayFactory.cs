/*
 * Makes an editor button array of the given length with every entry null; a negative length throws
 * OverflowException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class EditorButtonArrayFactory
    {
        internal static EditorButton[] Create(int length) => new EditorButton[length];
    }
}
