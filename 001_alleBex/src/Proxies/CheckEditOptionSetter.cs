/*
 * Sets the AutoWidth flag of a DevExpress check-edit repository item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class CheckEditOptionSetter
    {
        /// <summary>
        /// A value of true lets the editor size its width to fit its caption text.
        /// </summary>
        internal static void Invoke(RepositoryItemCheckEdit properties, bool autoWidth) => properties.AutoWidth = autoWidth;
    }
}
