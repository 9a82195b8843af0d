using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new()
    {
        /// <summary>
        /// Handles the form closed event to save spool generation configuration
        /// </summary>
        private void HandleFormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are written to the document on every close, whatever the close reason, so
            // cancelled edits are kept too.
            RevitConfigurationExtensions.StoreInDocument(DocumentProvider.Document, SpoolGenerationConfig);
        }

        /// <summary>
        /// Refreshes the prefab package names when the user switches to the spools page.
        /// </summary>
        private void HandleTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (Equals(e.Page, SpoolsTabPage))
            {
                // Package names are refreshed on each switch to this page, so changes made
                // elsewhere show up on return.
                PopulatePreFabPackageNames();
            }
        }

        /// <summary>
        /// Gets the selected or all spools and passes their assembly instances on.
        /// </summary>
        private void SelectAssemblies(object sender, ItemClickEventArgs e)
        {
            var spools = SpoolsGridView.GetSelectedOrAll<TSpoolData>();
            SpoolManagerBase.RenumberSpools(spools.Select(x => x.Spool), ResourceData.ReadInt32(48012) != 0);
        }

        /// <summary>
        /// Generates sheets for the spools or the prefab packages, depending on the current tab.
        /// </summary>
        private void RunTabAction(object sender, ItemClickEventArgs e)
        {
            if (Equals(TabControl.SelectedTabPage, SpoolsTabPage))
            {
                // The return keeps the packages branch from running after spool sheets are
                // generated; any other tab does nothing.
                GenerateSheets2();
                return;
            }
            if (Equals(TabControl.SelectedTabPage, PreFabPackagesTabPage))
            {
                GeneratePackageSheets();
            }
        }

        /// <summary>
        /// Checks the sheets of the selected or all items on the current tab.
        /// </summary>
        private void ShowSheetsSummary(object sender, ItemClickEventArgs e)
        {
            if (Equals(TabControl.SelectedTabPage, SpoolsTabPage))
            {
                // The array is built once so the count and the sheet lookup see the same
                // selection.
                var spools = SpoolsGridView.GetSelectedOrAll<TSpoolData>().ToArray();
                ValidateSheetCount(SpoolsTabPage, spools.Length, spools.Select(x => x.Spool).Select(a => SpoolingExtensions.FindSpoolSheet(a)));
                return;
            }
            if (Equals(TabControl.SelectedTabPage, PreFabPackagesTabPage))
            {
                var packages = PreFabPackagesGridView.GetSelectedOrAll<SheetInfo>().ToArray();
                ValidateSheetCount(PreFabPackagesTabPage, packages.Length, packages.Select(p => p.ViewSheet));
            }
        }

        /// <summary>
        /// Exports the sheets of the selected or all items on the current tab and remembers the chosen folder.
        /// </summary>
        private void ExportSheets(object sender, ItemClickEventArgs e)
        {
            if (Equals(TabControl.SelectedTabPage, SpoolsTabPage))
            {
                // The spools tab reads and writes its own remembered export folder, separate from
                // the packages tab, so each tab keeps its own last folder.
                string folder = ExportFolderReader.Invoke(DuskyCanopyHolder.Get());
                // ValidateSheets may change the folder through ref; only a successful check stores
                // the returned folder, so a cancelled or failed check keeps the previous one.
                if (ValidateSheets(SpoolsGridView.GetSelectedOrAll<TSpoolData>().Select(x => x.ViewSheet), ref folder))
                {
                    Account2.Invoke(DuskyCanopyHolder.Get(), folder);
                    return;
                }
            }
            else if (Equals(TabControl.SelectedTabPage, PreFabPackagesTabPage))
            {
                // The packages tab uses its own folder reader and writer, so exporting packages
                // never overwrites the spools folder.
                string folder = SelfHolder0943.Invoke(DuskyCanopyHolder.Get());
                if (ValidateSheets(PreFabPackagesGridView.GetSelectedOrAll<SheetInfo>().Select(p => p.ViewSheet), ref folder))
                {
                    Holder38.Invoke(DuskyCanopyHolder.Get(), folder);
                }
            }
        }

        private SpoolManagerDataBase[] GetSpoolsAsArray()
        {
            var spools = SpoolsGridView.GetSelectedOrAll<TSpoolData>().ToArray();
            return spools;
        }

        /// <summary>
        /// Checks if any spool or pre-fabrication package carries status information
        /// </summary>
        private bool HasSelectableItems()
        {
            // The resource flag decides the result only when some spool has status info; otherwise
            // the packages alone decide it, and empty spool and package lists give false.
            if (!SpoolsData.Any(x => ChangeTrackerGrid.HasStatusInfo((IStatusProvider)x)))
            {
                return PreFabPackagesData.Any(p => ChangeTrackerGrid.HasStatusInfo(p));
            }
            return ResourceData.ReadInt32(48016) != 0;
        }
    }
}
