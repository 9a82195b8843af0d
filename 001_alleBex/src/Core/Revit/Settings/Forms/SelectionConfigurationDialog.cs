/*
 * A sealed internal dialog deriving from ValidatableForm. Its empty constructor adds nothing, so
 * it behaves as the base form, and being sealed it cannot be subclassed.
 */
using alleBex.Core.Extensions;
using alleBex.Core.Logging;
using alleBex.Core.Revit.Logging.Extensions;
using alleBex.Core.Revit.UI;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using System.Drawing.Printing;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Extensions.WinForms;
using ActionType=alleBex.Core.Revit.UI.ActionType;
using alleBex.Core.Revit.Utility;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed class SelectionConfigurationDialog : ValidatableForm
    {
        /// <summary>
        /// No initialization method is called here, so this constructor creates no controls.
        /// </summary>
        public SelectionConfigurationDialog()
        {

        }
    }
}
