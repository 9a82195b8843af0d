/*
 * Shows location areas in a grid and runs actions on the selected rows against the active Revit
 * document: exporting the visible columns to a workbook, assigning locations, generating and
 * opening sheets, and building a view sheet set. LoadData reads the stored configuration into
 * Settings and fills the status combo box and binding source from its status colors.
 * GenerateSheetsButton reads Settings, so LoadData must have run first. Edits are tracked per row
 * by ChangeTrackerGrid: SaveSettings writes back only flagged rows in a single transaction, and
 * the dirty tracker set up on Load uses the same check to decide whether the form has unsaved
 * changes.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Properties;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationBreakdownManager : ValidatableForm
    {
        /// <summary>
        /// Static, so one lookup is shared by every instance of this form.
        /// </summary>
        internal static Dictionary<string, Element> ScopeBoxesLookup { get; private set; } = new Dictionary<string, Element>();
        private BindingList<LocationAreaData> LocationAreas { get; }
        private LocationConfigurationData Settings { get; set; }

        public override bool IsEnabled => true;
        public override System.Windows.Forms.DialogResult ShowConfigurationDialog() => LocationConfigCommand.ShowConfigurationDialog(DocumentProvider.ActiveDocument);

        public override void LoadData()
        {
            // Loaded fresh on each call, replacing any earlier Settings.
            Settings = RevitConfigurationExtensions.LoadConfiguration<LocationConfigurationData>(DocumentProvider.ActiveDocument);

            // Cleared first so that calling LoadData again does not duplicate the entries.
            StatusComboBox.Items.Clear();
            var statusColors = Settings.StatusColors;
            // The combo box shows the ToString text of each status color, while the binding source
            // gets the same list. The designer wires StatusComponent to that binding source, the
            // grid view and this combo box.
            var statusStrings = statusColors.Select(s => s.ToString()).ToArray();
            StatusComboBox.Items.AddRange(statusStrings);
            StatusBindingSource.DataSource = Settings.StatusColors;
            LocationManagerGridView.ExpandAllGroups();
        }

        private void ExportDataButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Returns if the save dialog yields no workbook. The suggested file name is formatted
            // from the form's caption.
            if (!FileDialogHelper.SaveWorkbook(this, string.Format(Resources.LOCATION_EXPORT_FILE_NAME, Text), out var session, out var workbook, out var worksheet, string.Empty))
                return;

            // Exports visible columns in on-screen order, skipping grouped columns unless the view
            // shows them. Worksheet columns start at 2, so the first exported column lands in
            // column 2 and the third in column 4, leaving column 1 empty.
            var visibleColumnsInOrder = LocationManagerGridView.Columns
                .Where(c => c.Visible)
                .Where(c => c.GroupIndex == -1 || LocationManagerGridView.OptionsView.ShowGroupedColumns)
                .OrderBy(c => c.VisibleIndex)
                .Select((column, colindex) => new { column, colindex = colindex + 2 })
                .ToArray();

            new ProgressTrackerDialog().SetTitle(e.Item.Caption).Run(dialog =>
            {
                // Row 1 holds the column captions.
                SequenceIterators.ForEach(visibleColumnsInOrder, c =>
                    worksheet.SetValue(1, (object)c.colindex, (object)c.column.Caption)
                );

                // The progress counter follows the worksheet row number: the header reports 1, and
                // data rows report 2, 3 and so on.
                var rowHandles = ControlExtensions.GetRowHandles(LocationManagerGridView).ToArray();
                dialog.SetProgressValue(rowHandles.Length);
                dialog.ReportProgress(1);

                // Data starts below the header. row is incremented only after each row's progress
                // is reported.
                int row = 2;
                foreach (var rowHandle in rowHandles)
                {
                    SequenceIterators.ForEach(visibleColumnsInOrder, c =>
                        worksheet.SetValue(row, (object)c.colindex, LocationManagerGridView.GetRowCellValue(rowHandle, c.column))
                    );

                    dialog.ReportProgress(row++);
                }
            });

            // The sheet is named after the form caption, then the workbook is saved under its
            // current full name and closed.
            worksheet.Name = Text;
            workbook.SaveAs(workbook.FullName, FileFormats.SaveFormat.Default, "");
            FileDialogHelper.CloseWorkbook(session, workbook, true);
        }

        private void AssignLocationButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing selected gives a notice and no command run.
            var locations = ControlExtensions.GetSelectedItems<LocationAreaData>(LocationManagerGridView);

            if (EnumerableExtensions.IsEmpty(locations))
            {
                Dialogs.ShowNotice(Resources.NO_LOCATIONS_SELECTED, AssignLocationButton.Caption);
                return;
            }

            var document = DocumentProvider.ActiveDocument;

            // Passes each selected row's underlying location data. The success notice appears only
            // on a Succeeded result.
            if (AssignLocationCommand.ExecuteWithSelection(document, null, SelectionScope.ExistingLocations, locations.Select(l => l.LocationData).ToArray()) == Autodesk.Revit.UI.Result.Succeeded)
                Dialogs.ShowNotice(string.Format(Resources.LOCATIONS_ASSIGNED, Text), AssignLocationButton.Caption);
        }

        private void GenerateSheetsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var locations = ControlExtensions.GetSelectedItems<LocationAreaData>(LocationManagerGridView).ToArray();
            // Conflicts are selected locations that already have a sheet number, collected by
            // location name. For example, if selected rows A and B both have sheet numbers, the
            // set holds A and B.
            var existingSheetNames = EnumerableExtensions.ToHashSet(locations.Where(l => !StringExtensions.IsNullOrEmpty(l.SheetNumber)).Select(l => l.LocationName));

            string message;
            // Any other setting, Cancel included, leaves the message empty, so no confirmation is
            // asked.
            switch (Settings.SheetsNumberingDuplicate)
            {
                case ViewNameConflictOptions.Increment:
                    message = Resources.SHEET_CONFLICT_INCREMENT;
                    break;
                case ViewNameConflictOptions.Rename:
                    message = Resources.SHEET_CONFLICT_RENAME;
                    break;
                case ViewNameConflictOptions.Overwrite:
                    message = Resources.SHEET_CONFLICT_OVERWRITE;
                    break;
                default:
                    message = string.Empty;
                    break;
            }

            // With conflicts and setting Rename, the user sees the rename prompt with A and B on
            // separate lines, and declining aborts. With Cancel there is no prompt, only the
            // notice, and generation stops.
            if (existingSheetNames.Any())
            {
                if (!StringExtensions.IsNullOrEmpty(message))
                {
                    if (!Dialogs.Confirm(string.Format(message, Environment.NewLine, string.Join(Environment.NewLine, existingSheetNames)), Resources.SHEET_CONFLICT_CAPTION))
                        return;
                }

                if (Settings.SheetsNumberingDuplicate == ViewNameConflictOptions.Cancel)
                {
                    Dialogs.ShowNotice(string.Format(Resources.SHEET_CONFLICT_CANCEL, Environment.NewLine, string.Join(Environment.NewLine, existingSheetNames)), string.Empty);
                    return;
                }
            }

            // Yields per-location functions that give each location its title block and type.
            // Generation stops if selection fails.
            if (!TitleBlockSelection.TrySelect<LocationAreaData>(locations, this, e.Item.Caption, true, out var getTitleBlock, out var getTitleBlockType))
                return;

            var generatedSheets = new List<ViewSheet>();

            new ProgressTrackerDialog().SetTitle(e.Item.Caption).SetProgressValue(locations.Length).Run(dialog =>
            {
                // Called once per run, before any location is processed.
                NameConflictDialog.InitializeDefaults();
                int progress = 0;

                foreach (var location in locations)
                {
                    dialog.SetInfo(location.LocationName);
                    // A new creator for each location, built with that location's own title block
                    // and type.
                    var generator = new LocationAreaViewCreator(DocumentProvider.ActiveDocument, getTitleBlock(location), getTitleBlockType(location));

                    // Only locations whose TryExecute returns true have their ViewSheet collected
                    // for opening.
                    if (generator.TryExecute(out var generationMessage, () => generator.ApplyLocation(location.LocationData), () => generator.ApplyFormData(location), null, false))
                        generatedSheets.Add(location.ViewSheet);

                    dialog.ReportProgress(++progress);
                }
            });

            // Redraws the grid so values changed during generation are shown.
            LocationBreakdownGridControl.Refresh();

            // Opening the generated sheets depends on a user setting.
            if (UserSettings.Current.OpenGeneratedSheets.Value)
                ControlExtensions.TryActivateSheets(DocumentProvider.ActiveUIDocument, generatedSheets.ToArray());
        }

        private void OpenSheetsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var locations = ControlExtensions.GetSelectedItems<LocationAreaData>(LocationManagerGridView).ToArray();
            // Selected rows whose sheet is not a valid element are dropped.
            var viewSheets = locations.Select(l => l.ViewSheet).Where(s => RevitExtensions2.IsValid((Element)s)).ToArray();

            if (ControlExtensions.TryActivateSheets(DocumentProvider.ActiveUIDocument, viewSheets))
            {
                // The notice is shown only when activation succeeded and at least one selected row
                // had no valid sheet.
                if (locations.Length != viewSheets.Length)
                    Dialogs.ShowNotice(string.Format(Resources.LOCATIONS_WITHOUT_SHEETS, TitleBlockColumn.Caption), string.Empty);
            }
        }

        private void CreateViewSheetSetButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var locations = ControlExtensions.GetSelectedItems<LocationAreaData>(LocationManagerGridView).ToArray();

            // Returns silently when nothing is selected.
            if (EnumerableExtensions.IsEmpty(locations))
                return;

            var validator = new SheetValidator(DocumentProvider.ActiveDocument);
            string viewSheetSetName = UserSettings.Current.ViewSheetSetName;

            // The name is passed by ref and may be changed by the dialog. It is stored back only
            // on success, so the last used name is offered next time.
            if (validator.CreateViewSheetSet(this, locations.Select(l => l.ViewSheet), ref viewSheetSetName))
                UserSettings.Current.ViewSheetSetName = viewSheetSetName;
        }

        protected override void SaveSettings()
        {
            // Only rows flagged by the change tracker are written.
            var modifiedData = LocationAreas.Where(ld => ChangeTrackerGrid.HasStatusInfo(ld)).ToArray();

            if (EnumerableExtensions.IsEmpty(modifiedData))
                return;

            var progressCount = 0;

            new ProgressTrackerDialog().SetOwner(this).SetTitle(Resources.UPDATE_LOCATION_PARAMETERS).SetProgressValue(modifiedData.Length).Run(dialog =>
            {
                // All rows are saved in one transaction, with each row's name reported before its
                // save.
                RevitExtensions2.Transact(DocumentProvider.ActiveDocument, "Update Location Parameters", () =>
                {
                    foreach (var locationData in modifiedData)
                    {
                        dialog.ReportProgress(progressCount++, locationData.LocationName);
                        locationData.SaveChanges();
                    }
                });

                // The grid is refreshed after the transaction so it shows the saved values.
                LocationBreakdownGridControl.Refresh();
            });
        }

        private void LocationBreakdownManager_Load(object sender, EventArgs e)
        {
            // Created on Load. The custom evaluation makes edited rows count as unsaved changes
            // alongside the tracker's own checks.
            DirtyTracker = new FormDirtyTracker(this, false);
            DirtyTracker.CustomEvaluations.Add(HasModifiedLocations);
        }

        private bool HasModifiedLocations() => LocationAreas.Any(l => ChangeTrackerGrid.HasStatusInfo(l));
    }
    internal sealed partial class LocationBreakdownManager
    {
        /// <summary>
        /// Returns the first column whose FieldName equals the parameter, or null when none
        /// matches.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn GetColumnByParameter(string parameter) => LocationManagerGridView.Columns.FirstOrDefault(c => c.FieldName == parameter);
    }
}
