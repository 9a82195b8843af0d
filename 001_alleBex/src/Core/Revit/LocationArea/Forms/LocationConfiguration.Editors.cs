using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration
    {
        /// <summary>
        /// Ties the editors to the check boxes that switch them and fills their lists.
        /// </summary>
        private void BindEditors()
        {
            ChangeLocationStatusCheckEdit.CheckedChanged += (sender, e) =>
                ChangeLocationStatusLookUpEdit.Enabled = ChangeLocationStatusCheckEdit.Checked;
            PopulateControls();
        }

        /// <summary>
        /// The statuses whose entry fails its checks (no name, say).
        /// </summary>
        private IEnumerable<StatusColor> GetLocationStatuses() =>
            StatusColorData.Where(status => !string.IsNullOrEmpty(status.StatusInfo.ErrorText));

        /// <summary>
        /// The view family type names a default-view box offers.
        /// </summary>
        private void PopulateDefaultViews(ComboBoxEdit comboBox, string[] viewTypeNames)
        {
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(viewTypeNames);
        }

        /// <summary>
        /// The control takes part in the form: it is enabled.
        /// </summary>
        private void ComponentChecked(BaseControl control) => ((Control)(object)control).Enabled = true;

        /// <summary>
        /// Each sheet numbering editor is usable only while its check box is checked.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            SheetsNumberingStartTextEdit.Enabled = SheetsNumberingStartCheckEdit.Checked;
            SheetsNumberingParametersDynamicNameTextEdit.Enabled = SheetsNumberingParametersCheckEdit.Checked;
        }
    }
}
