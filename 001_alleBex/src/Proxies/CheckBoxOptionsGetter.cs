/*
 * Reads the CheckBoxOptions of a DevExpress check-edit repository item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class CheckBoxOptionsGetter
    {
        /// <summary>
        /// Changes made through the returned options alter how that item draws its box.
        /// </summary>
        internal static CheckBoxOptions Invoke(RepositoryItemCheckEdit properties) => properties.CheckBoxOptions;
    }
}
