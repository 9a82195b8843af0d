using System;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed partial class ConfigurationExchangeDialog
    {
        /// <summary>
        /// The process button acts on the selected rows, so it is enabled only while some are
        /// selected.
        /// </summary>
        private void EntriesGridViewOnSelectionChanged(object sender, EventArgs e)
        {
            ProcessSelectedButton.Enabled = EntriesGridView.GetSelectedRows().Length > 0;
        }
    }
}
