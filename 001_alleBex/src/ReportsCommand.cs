/*
 * Defines the Revit external command that opens the reports configuration form for the active
 * document and returns success. The other members override ExternalCommandBase to supply its
 * button text, display name, help link and embedded 16x16 icon.
 */
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode Revit opens no transaction around this command, so any document
    /// change made from the form has to manage its own.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class ReportsCommand : ExternalCommandBase
    {
        internal const string AppGuid = "271364BC-CAE2-F516-15F4-02E9FF428BD3";
        private static string helpLinkUrl;

        protected override string ButtonText => $"Tools for \u2022 Developers";
        protected override string DisplayName => string.Format("Defines the Reporting Tables used in the alleBex Reports that then can be displayed and edited with alleBex Connector.\n({0})", Core.Revit.ProductInfo.API.ProductName);
        internal static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }
        public override string HelpUrl => alleBexWeb.ReportingElements;
        public override System.IO.Stream IconResource => typeof(alleBex.Properties.Resources).Assembly.OpenEmbeddedResource("alleBex_icon_16x16_classic.png");

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The form shown is for ReportsConfigurationData, and Succeeded is returned whatever
            // the user does in it.
            commandData.Application.ActiveUIDocument.Document.ShowConfigurationForm<ReportsConfigurationData>();

            return Result.Succeeded;
        }
    }
}
