using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Gathers sheets into a named view/sheet set of the document, for printing or export.
    /// </summary>
    internal sealed class SheetValidator
    {
        public SheetValidator(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        /// <summary>
        /// Asks for the set's name, offering the one given, and stores the valid sheets under it;
        /// a set of that name is replaced. The name is given back when the set was made. False
        /// when no sheet is valid or the user cancels.
        /// </summary>
        public bool CreateViewSheetSet(IWin32Window owner, IEnumerable<ViewSheet> sheets, ref string viewSheetSetName)
        {
            ViewSheet[] validSheets = sheets.Where(sheet => sheet != null && sheet.IsValidObject).ToArray();
            if (validSheets.Length == 0)
            {
                return false;
            }

            string name = ControlExtensions.ShowInputBox<string>(owner, ApplicationBase.IconStream, Properties.Resources.GetString("ViewSheetSetTitle"), Properties.Resources.GetString("ViewSheetSetNamePrompt"), null, viewSheetSetName ?? string.Empty, null);
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }
            name = name.Trim();

            using (Transaction transaction = new Transaction(Document, Properties.Resources.GetString("ViewSheetSetTitle")))
            {
                transaction.Start();

                ElementId[] existingIds = new FilteredElementCollector(Document)
                    .OfClass(typeof(ViewSheetSet))
                    .Where(set => set.Name == name)
                    .Select(set => set.Id)
                    .ToArray();
                if (existingIds.Length > 0)
                {
                    Document.Delete(existingIds);
                }

                PrintManager printManager = Document.PrintManager;
                printManager.PrintRange = PrintRange.Select;
                ViewSet views = new ViewSet();
                foreach (ViewSheet sheet in validSheets)
                {
                    views.Insert(sheet);
                }
                printManager.ViewSheetSetting.CurrentViewSheetSet.Views = views;
                printManager.ViewSheetSetting.SaveAs(name);

                transaction.Commit();
            }

            viewSheetSetName = name;
            return true;
        }
    }
}
