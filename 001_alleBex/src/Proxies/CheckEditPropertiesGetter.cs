/*
 * Reads the repository item that holds a CheckEdit control's editor settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class CheckEditPropertiesGetter
    {
        /// <summary>
        /// Settings changed on this item apply to that one control.
        /// </summary>
        internal static RepositoryItemCheckEdit Invoke(CheckEdit checkEdit) => checkEdit.Properties;
    }
}
