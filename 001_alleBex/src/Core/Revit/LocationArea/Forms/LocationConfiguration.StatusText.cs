/*
 * Builds status text for the location configuration form from its controls: the location statuses
 * joined under the status group's caption, and a selected-status line from the change-status check
 * box.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Configurations;
using alleBex.Core.Revit.UI;
using alleBex.Core.Utilities.Extensions;

using Autodesk.Revit.DB;

using ElementId = Autodesk.Revit.DB.ElementId;
using Element = Autodesk.Revit.DB.Element;
using View = Autodesk.Revit.DB.View;

namespace alleBex.Core.Revit.LocationArea.Forms;

internal sealed partial class LocationConfiguration
{
    private string GetLocationStatusText()
    {
        return StatusExtensions.JoinNames(GetLocationStatuses(),
            string.Format(Messages.LOCATION_STATUS_FORMAT, LocationStatusGroupControl.Text) + "");
    }

    private string GetSelectedStatusValue()
    {
        // Only a checked box with an empty or null look-up text yields a string; every other state
        // returns null.
        if (!ChangeLocationStatusCheckEdit.Checked || !StringExtensions.IsNullOrEmpty(ChangeLocationStatusLookUpEdit.Text))
        {
            return null;
        }

        return string.Format(Messages.SELECTED_LOCATION_STATUS_FORMAT, ChangeLocationStatusCheckEdit.Text);
    }
}
