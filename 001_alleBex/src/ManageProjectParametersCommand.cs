/*
 * Revit external command that opens the managed project parameters configuration form for the
 * active document. The button text and tooltip come from resource format strings filled with the
 * command name of a new PropertiesGridCommand.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using alleBex.Mechanical.Revit.PropertiesPanel;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed class ManageProjectParametersCommand : ExternalCommandBase
    {
        #region Protected Properties

        /// <summary>
        /// A new PropertiesGridCommand is built on every read only to supply its CommandName as the
        /// format argument; the DisplayName below does the same.
        /// </summary>
        protected override string ButtonText => string.Format(Mechanical.Revit.RibbonResources.ManageProjectParametersButtonText, new PropertiesGridCommand().CommandName);

        protected override string DisplayName => string.Format(Mechanical.Revit.RibbonResources.ManageProjectParametersToolTipText, new PropertiesGridCommand().CommandName);

        #endregion

        #region Public Properties

        public override string HelpUrl => "https://help.example/manage-project-parameters";

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "ManageProjectParameters.Icon.png");

        #endregion

        #region Protected Methods

        protected override Result ExecuteCommand(ExternalCommandData command, ref string message, ElementSet elements)
        {
            // The form's return value is discarded, so Succeeded is returned once the call comes
            // back.
            _ = RevitConfigurationExtensions.ShowConfigurationForm<ManageProjectParameterData>(command.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }

        #endregion
    }
}
