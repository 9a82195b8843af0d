/*
 * Gives the RepositoryItemComboBox settings of a combo box editor. These hold its item list and
 * options, and changes made there apply to that editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ComboBoxPropertiesGetter
    {
        internal static RepositoryItemComboBox Invoke(ComboBoxEdit comboBoxEdit) => comboBoxEdit.Properties;
    }
}
