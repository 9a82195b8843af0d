/*
 * Runs the spool manager's package and sheet commands: filling in sheet data for spools,
 * generating package sheets, creating a prefab package from selected spools, unpackaging, deleting
 * spools and renaming packages. Each command first reads the grid selection through
 * TryGetSelectedItems and returns if that fails. It then asks for confirmation where needed and
 * does its work, often through a context object that carries the selection and the delegates
 * between steps. Most commands end by refreshing or reloading the grids so they match the
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager
        where TSpoolData : SpoolManagerDataBase, new()
    {
        #region Private Methods

        /// <summary>
        /// Writes title block, drawing number and title block type onto each selected spool and
        /// then closes the form; no sheet is created within this method itself.
        /// </summary>
        private void GenerateSheets2()
        {
            if (!TryGetSelectedItems(out TSpoolData[] spools, true))
            {
                return;
            }

            // When any selected spool matches this predicate, a suppressible warning is shown, but
            // the command still continues.
            if (spools.Any(DelegateCache.Instance.IsSpoolSelectable))
            {
                MessageDialogs.ShowSuppressibleMessage(this, Text, SingletonHolder0263.Get(), SingletonHolder096.Get(),
                    null, null, false, MessageDialogs.DialogIcon.Warning);
            }

            // Collecting the names into a hash set lists each name once in the prompt; when the
            // set is empty, no confirmation is asked at all.
            var packages = EnumerableExtensions.ToHashSet(spools
                .Where(DelegateCache.Instance.MatchesSpoolFilter).Select(DelegateCache.Instance.GetSpoolName));

            // Declining here cancels before any spool has been changed.
            if (packages.Any() && !Dialogs.Confirm(Holder0826.Get() + StringResource.ReadString(1349) +
                                                   StringExtensions2.JoinWith(packages, StringResource.ReadString(1354)),
                                                   StringHolder.Text))
            {
                return;
            }

            // On success this yields two per-spool delegates that the loop below calls; on failure
            // nothing is changed.
            if (!SheetGenerationExtensions.TryPrepareSheetGeneration(spools, this, GenerateSheetsButton.Caption, true,
                    out var getTitleBlock, out var getTitleBlockType))
            {
                return;
            }

            foreach (var spool in spools)
            {
                spool.TitleBlock = getTitleBlock(spool);
                // The drawing number is the spool name followed by a fixed resource suffix, so
                // spool A1 gets A1 plus that suffix.
                spool.DrawingNumber = spool.SpoolName + StringResource.ReadString(218298);
                spool.TitleBlockType = getTitleBlockType(spool);
                // The spool is marked Modified in the change tracker after its sheet data is filled
                // in, so it is handled as changed, not deleted, once the form closes.
                ChangeTrackerGrid.SetChangeState(spool, ChangeTrackerState.Modified);
            }

            // The flag copies the global spooling setting as it stands when the command runs.
            OpenSheetsAfterGenerating = GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation;
            
            Close();
        }

        /// <summary>
        /// A GenerateContext carries the manager, the selected packages, the two title block
        /// delegates and the list of generated sheets into GenerateSelectedSheets, which runs under
        /// a progress dialog.
        /// </summary>
        private void GeneratePackageSheets()
        {
            var context = new GenerateContext();
            context.Manager = this;

            if (!TryGetSelectedItems(out context.selectedPackages, true))
            {
                return;
            }

            var packages = EnumerableExtensions.ToHashSet(context.selectedPackages
                .Where(DelegateCache.Instance.IsPrefabMarked).Select(DelegateCache.Instance.GetPrefabDescription));

            if (packages.Any() && !Dialogs.Confirm(Holder0826.Get() + StringResource.ReadString(1349) +
                                                   StringExtensions2.JoinWith(packages, StringResource.ReadString(1354)),
                                                   StringHolder.Text))
            {
                return;
            }

            // The same composed title is used for the preparation step and for the progress
            // dialog.
            string title = PreFabPackagesTabPage.Text + StringResource.ReadString(1962) + GenerateSheetsButton.Caption;

            if (!SheetGenerationExtensions.TryPrepareSheetGeneration(context.selectedPackages, this, title, true,
                    out context.getTitleBlock, out context.getTitleBlockType))
            {
                return;
            }

            // The list is created before the progress run because it is read afterwards to
            // activate the sheets.
            context.generatedSheets = new List<ViewSheet>();

            // The progress value is set to the number of selected packages.
            new ProgressTrackerDialog()
                .SetProgressValue(context.selectedPackages.Length)
                .SetTitle(title)
                .Run(context.GenerateSelectedSheets);

            RefreshGridControls();

            // Sheets are activated only when the spooling setting asks for it, and the same
            // setting is then stored in OpenSheetsAfterGenerating before the form closes.
            if (GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation)
            {
                ControlExtensions.TryActivateSheets(DocumentProvider.ActiveUIDocument, context.generatedSheets.ToArray());
            }

            OpenSheetsAfterGenerating = GlobalUserSettingsDataBase.Get().Spooling.OpenSheetsOnCreation;

            Close();
        }

        /// <summary>
        /// Builds a package from the assemblies of the selected spools, gives it a unique name,
        /// adds it to the package grid data and stamps the package name onto every selected spool.
        /// </summary>
        private void CreatePreFabPackage(object sender, ItemClickEventArgs e)
        {
            var context = new CreatePackageContext();

            if (!TryGetSelectedItems(out TSpoolData[] spools, false))
            {
                return;
            }

            AssemblyInstance[] assemblies = spools.Select(DelegateCache.Instance.GetSpoolAssembly).ToArray();

            // The whole command is refused with a warning if any assembly matches this predicate,
            // so either all spools are packaged or none are.
            if (assemblies.Any(DelegateCache.Instance.IsInstanceEligible))
            {
                Dialogs.ShowWarning(string.Format(QueryPlanner2.Get(), SpoolsTabPage.Text, SpoolPreFabPackageColumn.Caption),
                    StringHolder.Text);

                return;
            }

            context.packageName = PreFabPackageWorker.SelectPackageName();

            // A null or empty name means the user cancelled naming, so nothing is built.
            if (StringExtensions.IsNullOrEmpty(context.packageName))
            {
                return;
            }

            // The chosen name is replaced with a unique variant computed against the assemblies
            // before it is used.
            context.packageName = PreFabPackageWorker.PackageSettings.GetUniquePackageName(assemblies, context.packageName);

            try
            {
                SheetInfo newPackage = PreFabPackageWorker.BuildPackageSet(assemblies, context.packageName);
                PreFabPackagesData.Add(newPackage);
                PreFabPackageWorker.SetPackageParameter();

                SequenceIterators.ForEach(spools, context.AssignPackageName);

                SpoolsGridView.ClearSelection();

                // The sheet is opened only when renaming is enabled, the rename succeeded and the
                // open setting is on.
                if (PreFabPackageWorker.PackageSettings.RenameSheets)
                {
                    if (RenamePackage(newPackage, PreFabPackageWorker.PackageSettings.SheetName,
                            PreFabPackageWorker.PackageSettings.ExcludedParameter))
                    {
                        if (PreFabPackageWorker.PackageSettings.OpenCreatedSheet)
                        {
                            UIDocument uiDocument = DocumentProvider.ActiveUIDocument;
                            ViewSheet[] sheets = new ViewSheet[1];
                            sheets[0] = newPackage.ViewSheet;
                            ControlExtensions.TryActivateSheets(uiDocument, sheets);
                        }
                    }
                }

                // Settings are cleared only on the success path; an exception thrown earlier skips
                // this call.
                PreFabPackageWorker.ClearPackageSettings();
            }
            catch (Exception exception)
            {
                // The error text combines the formatted package name, a separator and the
                // exception message.
                Dialogs.ShowError(string.Format(PackageErrorFormat.Get(), context.packageName) +
                                  StringResource.ReadString(1349) + exception.Message, StringHolder.Text);
            }

            // Runs after both success and failure, so the grids reflect any partial change.
            RefreshGridControls();
        }

        /// <summary>
        /// Stores the name and excluded parameter in TitleBlock and TitleBlockType, then calls
        /// TryRename. A non-empty pending text marks the package Modified, otherwise NoChange, and
        /// the method returns the rename result regardless; a successful rename with empty text
        /// returns true and leaves NoChange.
        /// </summary>
        private static bool RenamePackage(SheetInfo preFabPackageData, string newPackageName, string packageExcludedParameter)
        {
            preFabPackageData.TitleBlock = newPackageName;
            preFabPackageData.TitleBlockType = packageExcludedParameter;

            bool renamed = preFabPackageData.TryRename(out var pendingActionText);
            ChangeTrackerGrid.SetPendingActionText(preFabPackageData, pendingActionText);

            var changeTrackerState = !StringExtensions.IsNullOrEmpty(pendingActionText)
                ? ChangeTrackerState.Modified
                : ChangeTrackerState.NoChange;

            ChangeTrackerGrid.SetChangeState(preFabPackageData, changeTrackerState);

            return renamed;
        }

        /// <summary>
        /// Stops if the selection fails or the user declines; otherwise all deletions run inside
        /// one document transaction named after the button caption.
        /// </summary>
        private void UnpackagePreFabs(object sender, ItemClickEventArgs e)
        {
            var context = new PackageDeletionContext();
            context.Manager = this;

            if (!TryGetSelectedItems(out context.packagesToDelete, false) ||
                !Dialogs.Confirm(string.Format(DeletePromptFormat.Get(), PreFabPackagesTabPage.Text), StringHolder.Text))
            {
                return;
            }

            RevitExtensions2.Transact(DocumentProvider.ActiveDocument, UnpackageButton.Caption, context.DeletePackages);

            RefreshGridControls();
        }

        /// <summary>
        /// The Revit transaction runs first; only afterwards are the spools that pass
        /// HasValidSpoolElement passed to RemoveSpool, and then the grids are refreshed.
        /// </summary>
        private void DeleteSpools(object sender, ItemClickEventArgs e)
        {
            var context = new DeleteContext();
            context.Manager = this;

            if (!TryGetSelectedItems(out context.spoolsToDelete, false) ||
                !Dialogs.Confirm(string.Format(DeletePromptFormat.Get(), SpoolsTabPage.Text), StringHolder.Text))
            {
                return;
            }

            RevitExtensions2.Transact(DocumentProvider.ActiveDocument, DeleteButton.Caption, context.DeleteSpools);

            SequenceIterators.ForEach(context.spoolsToDelete.Where(DelegateCache.Instance.HasValidSpoolElement),
                context.RemoveSpool);

            RefreshGridControls();
        }

        /// <summary>
        /// Keeps only the sheets passing the predicate and tries to activate them; the notice
        /// appears only when activation succeeded and the counts differ, for example 5 expected but
        /// 4 kept.
        /// </summary>
        private static void ValidateSheetCount(XtraTabPage tabPage, int generatedSheetCount, IEnumerable<ViewSheet> generatedSheets)
        {
            ViewSheet[] sheets = generatedSheets.Where(DelegateCache.Instance.IsSheetElement)
                .ToArray();

            if (ControlExtensions.TryActivateSheets(DocumentProvider.ActiveUIDocument, sheets))
            {
                if (generatedSheetCount != sheets.Length)
                {
                    Dialogs.ShowNotice(string.Format(SheetCountNoticeFormat.Get(), tabPage.Text), StringHolder.Text);
                }
            }
        }

        /// <summary>
        /// The dialog is captioned from the clicked item and disposed in the finally block on every
        /// path, including cancel.
        /// </summary>
        private void RenamePreFabPackage(object sender, ItemClickEventArgs e)
        {
            if (!TryGetSelectedItems(out SheetInfo[] packages, false))
            {
                return;
            }

            RenameSpoolDialog renameSpoolDialog = new RenameSpoolDialog(e.Item.Caption);
            try
            {
                ControlExtensions.InitializeForm(renameSpoolDialog, IconResource, null, false);

                if (renameSpoolDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The data is reloaded only when ExecuteRename reports success.
                if (Holder953.RenamePackages(DocumentProvider.ActiveDocument, renameSpoolDialog.GetRenameOptions(),
                        PreFabPackagesData, packages).ExecuteRename(this, DelegateCache.Instance.HandleRenameData))
                {
                    ReloadData();
                }
            }
            finally
            {
                renameSpoolDialog?.Dispose();
            }
        }

        #endregion
    }
}
