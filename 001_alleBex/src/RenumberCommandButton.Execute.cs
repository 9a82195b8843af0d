using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed partial class RenumberCommandButton
    {
        /// <summary>
        /// Renumbers what the user picks in the active view: the rules of the document are loaded
        /// (RunRenumber declines when the view cannot be prepared), the elements are gathered as
        /// the collection mode says, and each group is renumbered. Nothing picked, or the ordering
        /// cancelled, ends the command as cancelled.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            View view = document.ActiveView;

            if (!this.RunRenumber(document, view, false))
            {
                return Result.Cancelled;
            }

            IList<IList<Element>> groups = this.CollectElementGroups(uiDocument);
            if (groups == null || groups.Count == 0)
            {
                return Result.Cancelled;
            }

            return this.RenumberCollections(document, view, groups, null) ? Result.Succeeded : Result.Failed;
        }
    }
}
