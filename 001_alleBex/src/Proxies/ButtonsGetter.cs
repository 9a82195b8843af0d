/*
 * Reads the editor button collection of a DevExpress combo box repository item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class ButtonsGetter
    {
        /// <summary>
        /// Changes made to the returned collection apply to the buttons of that repository item.
        /// </summary>
        internal static EditorButtonCollection Invoke(RepositoryItemComboBox properties) => properties.Buttons;
    }
}
