/*
 * Binds the spool status grid to the SpoolStatuses list, maps its name and color columns, and ties
 * the sync check box to reconciling that list. With syncing on, the grid blocks adding and
 * deleting rows and editing names, and the list is made to match the status keys in the document's
 * properties data. With syncing off, the list is left as it is and stays editable. The status
 * lookup editors show DialogOwnerHelper.None when they have no value.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Spooling;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed partial class SpoolingConfiguration : ValidatableForm, IConfigurationProvider<SpoolingConfigurationData>, ICommandInfo
    {
        private void BindStatusGrids(object sender, System.EventArgs e)
        {
            StatusGridControl.BindTo(SpoolStatuses);

            StatusGridView.ToColumnBinder<SpoolStatus>(null)
                .MapColumnExpression(StatusNameGridColumn, x => x.Name)
                .MapColumnExpression(StatusColorGridColumn, x => x.Color);

            SyncStatusWithFabDbCheckEdit.EditValueChanged += OnSyncStatusChanged;
            // Called once by hand so the check box's loaded value takes effect now; the handler
            // otherwise runs only on a later change.
            OnSyncStatusChanged(SyncStatusWithFabDbCheckEdit, System.EventArgs.Empty);

            new[]
            {
                InitialSpoolStatusLookUpEdit,
                StatusAfterSheetLookUpEdit,
                StatusAfterDisassembleLookUpEdit,
                InitialPreFabPackageStatusLookUpEdit,
                StatusAfterPreFabSheetLookUpEdit
            }.Apply(lookUpEdit => lookUpEdit.Properties.NullText = DialogOwnerHelper.None);
        }

        private void OnSyncStatusChanged(object sender, System.EventArgs e)
        {
            // The snapshot is taken before any edits, so the add and remove steps below compare
            // against the original list.
            string[] existingSpoolStatusNames = SpoolStatuses.Select(x => x.Name).ToArray();

            bool syncingWithFab = SyncStatusWithFabDbCheckEdit.Checked;
            StatusNameGridColumn.OptionsColumn.ReadOnly = syncingWithFab;
            StatusGridView.OptionsBehavior.AllowAddRows = syncingWithFab ? DefaultBoolean.False : DefaultBoolean.True;
            StatusGridView.OptionsBehavior.AllowDeleteRows = syncingWithFab ? DefaultBoolean.False : DefaultBoolean.True;

            string[] statusAndDescriptions = syncingWithFab
                ? DocumentProvider.Document.GetPropertiesData().Statuses.Keys.ToArray()
                : existingSpoolStatusNames;

            if (syncingWithFab)
            {
                // With existing {A, B} and document statuses {B, C}, C is added, A is removed, and
                // B keeps its color.
                statusAndDescriptions.Where(x => !existingSpoolStatusNames.Contains(x)).Apply(nonExistingName =>
                {
                    SpoolStatuses.Add(new SpoolStatus { Name = nonExistingName });
                });

                // This enumerates the snapshot, not SpoolStatuses, so removing items inside the
                // loop is allowed.
                foreach (string nameToRemove in existingSpoolStatusNames.Except(statusAndDescriptions))
                {
                    SpoolStatus existingStatus = SpoolStatuses.First(x => x.Name == nameToRemove);
                    SpoolStatuses.Remove(existingStatus);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
