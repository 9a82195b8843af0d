/*
 * Declares the parameter sync configuration window, a ValidatableForm whose constructor only calls
 * InitializeComponent to build its controls.
 */
namespace alleBex.Core.Revit.ParameterSync.Forms
{
    using System.Xml.Serialization;
    using ee.Ui.Enumerations;
    using ee.Ui.Forms;
    using alleBex.Core.Revit.ParameterSync.ViewModels;
    using Autodesk.Revit.UI;

    /// <summary>
    /// The parameter sync configuration.
    /// </summary>
    internal partial class ParameterSyncConfiguration : ValidatableForm
    {
        public ParameterSyncConfiguration()
        {
            InitializeComponent();
        }
    }
}
