/*
 * Ribbon command that opens the hanger families configuration through a delegate assigned from
 * outside and passes it the active document. The three static delegates carry the tooltip text,
 * the dialog opener and the configuration loader. OpenHangerFamiliesConfiguration is invoked with
 * no null check, so it must be set before ExecuteCommand runs.
 */
using System;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class OpenHangerFamiliesConfigurationCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static and shared by every instance, so whichever code assigns these delegates sets them
        /// for all instances of the command.
        /// </summary>
        internal static Func<string> GetToolTipText { get; set; }
        internal static Func<Autodesk.Revit.DB.Document, System.Windows.Forms.DialogResult> OpenHangerFamiliesConfiguration { get; set; }
        internal static Func<Autodesk.Revit.DB.Document, HangerFamiliesConfigurationDataBase> GetHangerFamiliesConfigurationData { get; set; }

        public OpenHangerFamiliesConfigurationCommand()
        {
        }

        protected override string ButtonText
        {
            get { return "Hanger" + Environment.NewLine + "Families"; }
        }

        protected override string DisplayName
        {
            get { return FuncRunner.Invoke(Timber3.Get()); }
        }

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl
        {
            get { return HolderUniformFive.Get(); }
        }

        public override System.IO.Stream IconResource
        {
            get { return ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(180935)); }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The active UI document's Document is passed in, and the command returns Succeeded
            // whatever DialogResult comes back.
            var dialog = OpenHangerFamiliesConfiguration(commandData.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
