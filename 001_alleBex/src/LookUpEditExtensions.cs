/*
 * Fills a DevExpress LookUpEdit with the view-name conflict choices. Each enum value is paired
 * with its own ToString text as the label, the AutoRename entry is dropped on request, and the
 * resulting map is passed to BindLookUpItems with "Name" as its last argument.
 */
using System.Collections.Generic;

using DevExpress.XtraEditors;

namespace alleBex {
    static class LookUpEditExtensions {
        public static void PopulateConflictOptions(this LookUpEdit lkpEdit, bool showAutoRenameOption = true) {
            Dictionary<Core.Revit.LocationArea.ViewNameConflictOptions, string> viewNameConflictOptionsDictionary = new Dictionary<Core.Revit.LocationArea.ViewNameConflictOptions, string>();
            viewNameConflictOptionsDictionary.Add(Core.Revit.LocationArea.ViewNameConflictOptions.Cancel, Core.Revit.LocationArea.ViewNameConflictOptions.Cancel.ToString());
            viewNameConflictOptionsDictionary.Add(Core.Revit.LocationArea.ViewNameConflictOptions.Overwrite, Core.Revit.LocationArea.ViewNameConflictOptions.Overwrite.ToString());
            viewNameConflictOptionsDictionary.Add(Core.Revit.LocationArea.ViewNameConflictOptions.AppendPrefix, Core.Revit.LocationArea.ViewNameConflictOptions.AppendPrefix.ToString());
            viewNameConflictOptionsDictionary.Add(Core.Revit.LocationArea.ViewNameConflictOptions.AppendSuffix, Core.Revit.LocationArea.ViewNameConflictOptions.AppendSuffix.ToString());
            viewNameConflictOptionsDictionary.Add(Core.Revit.LocationArea.ViewNameConflictOptions.AutoRename, Core.Revit.LocationArea.ViewNameConflictOptions.AutoRename.ToString());
            // AutoRename is always added and only removed here, so the default argument binds all
            // five options and false binds the remaining four.
            if (!showAutoRenameOption)
                viewNameConflictOptionsDictionary.Remove(Core.Revit.LocationArea.ViewNameConflictOptions.AutoRename);
            lkpEdit.Properties.BindLookUpItems(viewNameConflictOptionsDictionary, null, "Name");
        }
    }
}
