using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;

namespace alleBex
{
    /// <summary>
    /// Opens the hash utility, the rules that write a hash of each element's data profile values
    /// into a parameter. Its name heads the hash rules' transactions and error reports
    /// (AddinApplication); its texts, icon and help are those of the hash utility dialog.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class HashUtilityCommand : ExternalCommandBase
    {
        protected override string ButtonText => new ResourceHandler().CORDINATOR_HASH_UTILITY;

        public override string HelpUrl => new ResourceHandler().HELP_LINK;

        public override Stream IconResource => new ResourceHandler().LOGO_1;

        /// <summary>
        /// The dialog stores the rules in the active document itself when it is accepted.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            RevitConfigurationExtensions.ShowConfigurationForm<HashUtilityConfigurationData>(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }
    }
}
