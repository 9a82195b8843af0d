using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.HangerPlacement;
using static alleBex.Mechanical.Revit.HangerPlacement.Forms.HangerConfiguration;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change must run inside a transaction the code opens itself.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class HangerConfigurationCommand : ExternalCommandBase
    {
        /// <summary>
        /// The text to be displayed on the command's button in Revit's UI.
        /// </summary>
        protected override string ButtonText => InstanceHolder11519.Invoke();

        /// <summary>
        /// The name of the command, built from the names of this command
        /// and of the related hanger placement commands.
        /// </summary>
        protected override string DisplayName =>
            NameQuoter.Invoke(
                SelfHolder091.Invoke(),
                CommandName,
                new RodEmbedPlacementCommand().CommandName,
                new HangerPlacementCommand().CommandName);

        /// <summary>
        /// Gets the absolute URI for the help documentation page related to the command.
        /// </summary>
        public override string HelpUrl => StringResource.ReadString(283421);

        /// <summary>
        /// The resource of the icon to be displayed in Revit's UI.
        /// </summary>
        public override System.IO.Stream IconResource =>
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(283534));


        /// <summary>
        /// The implementation of the command execution logic.
        /// This is where the business logic of the command is carried out.
        /// </summary>
        protected override Autodesk.Revit.UI.Result ExecuteCommand(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            // ActiveUIDocument is null when no model is open, so this line needs an open model to
            // avoid an exception.
            var _dialogResult = ShowConfigurationDialog(commandData.Application.ActiveUIDocument.Document,
                (ConfigurationTab)ResourceData.ReadInt32(59740));
            // The returned result is read from resource data and does not depend on how the dialog
            // was closed, so the host always gets the same result.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(59744);
        }



        /// <summary>
        /// Public and static so callers can open the dialog without running the command; the tab
        /// defaults to ConfigurationTab.Default.
        /// </summary>
        public static DialogResult ShowConfigurationDialog(Document document,
            ConfigurationTab configurationTab = ConfigurationTab.Default)
        {
            Slot0362.Invoke(configurationTab);

            // The form is typed to HangerConfigurationData and bound to the given document.
            return RevitConfigurationExtensions.ShowConfigurationForm<HangerConfigurationData>(document);
        }
    }
}
