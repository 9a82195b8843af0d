/*
 * An internal form type deriving from ValidatableForm whose empty constructor adds no behaviour
 * beyond what the base form provides.
 */
using alleBex.Core.Extensions;
using alleBex.Core.Logging;
using alleBex.Core.Revit.Logging.Extensions;
using alleBex.Core.Revit.UI;
using DevExpress.XtraBars.Docking2010.Customization;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Extensions.WinForms;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal class ProjectParametersConfigForm : ValidatableForm
    {
        public ProjectParametersConfigForm()
        {

        }
    }
}
