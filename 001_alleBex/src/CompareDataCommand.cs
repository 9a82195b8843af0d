/*
 * Revit external command that passes the active document's current selection to the compare-data
 * dialog and then reports a result code to Revit. In manual transaction mode Revit opens no
 * transaction for the command, so any model edit must start its own.
 */
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Utilities.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class CompareDataCommand : ExternalCommandBase
    {
        protected override string ButtonText => Properties.Resources.CompareDataButtonText;
        protected override string DisplayName => Properties.Resources.CompareDataDisplayName;
        public static string HelpLinkUrl { get; set; }
        public override string HelpUrl => Properties.Resources.CompareDataHelpUrl;
        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(typeof(CompareDataCommand).Assembly, StringResource.ReadString(115253));
        protected override Result ExecuteCommand(ExternalCommandData command, ref string message, ElementSet args)
        {
            var uiDocument = command.Application.ActiveUIDocument;
            // Selected ids are resolved to elements in the same document and materialized into an
            // array. The second argument is a flag read from resource data, where any nonzero
            // value means true.
            CompareDataDialog.Process(RevitExtensions2.ToElements(uiDocument.Selection.GetElementIds(), uiDocument.Document).ToArray(), ResourceData.ReadInt32(23620) != 0);
            // The Result value returned to Revit is an integer from resource data cast to the
            // enum.
            return (Result)ResourceData.ReadInt32(23624);
        }
    }
}
