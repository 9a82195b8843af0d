/*
 * Sets the drawing style on a DevExpress check box options object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class CheckBoxStyleSetter
    {
        /// <summary>
        /// The style chooses the glyph the editor draws for the checked, unchecked and grayed
        /// states.
        /// </summary>
        internal static void Invoke(DevExpress.XtraEditors.Repository.CheckBoxOptions options, CheckBoxStyle style) => options.Style = style;
    }
}
