using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using DevExpress.XtraBars;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;


namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new()
    {
        private void RenameSpoolsClick(object sender, ItemClickEventArgs e) {
            if (!this.TryGetSelectedItems(out TSpoolData[] spoolDatas, true))
                return;

            using var renameDialog = new RenameSpoolDialog(e.Item.Caption);
            ControlExtensions.InitializeForm(renameDialog, IconResource, null, true);
            if (renameDialog.ShowDialog(this) != DialogResult.OK)
                return;

            var spoolRenamer = GetSpoolRenamerForMode(DocumentProvider.Document, renameDialog.GetRenameOptions(), SpoolsData, spoolDatas);
            if (spoolRenamer.ExecuteRename(this, x => x.Spool.ApplySpoolRename(x)))
                ReloadData();
        }

        private bool ValidateSheets(IEnumerable<ViewSheet> sheets, ref string message) {
            if (sheets.Any())
                return new SheetValidator(DocumentProvider.Document).CreateViewSheetSet(this, sheets, ref message);
            return true;
        }

        private void CalcRotationAngleClick(object sender, ItemClickEventArgs e) {
            if (!this.TryGetSelectedItems(out TSpoolData[] spoolDatas, true))
                return;

            LocationContext context;
            context.locations = FamilyInstanceArrayHolder.Instances;

            var dialog = ApplicationBase.ShowMessageBox(GroupSummaryBuilder.Build()
                                                       ,CalcRotationAngleButton.Caption
                                                       ,MessageBoxButtons.YesNoCancel
                                                       ,MessageBoxIcon.Question
                                                       );
            if (dialog == DialogResult.Cancel)
                return;
            if (dialog == DialogResult.No) {
                context.locations = FamilyLocation.GetFamilyInstances(DocumentProvider.Document, ElementFilterHolder2.Filter)
                                                  .ToArray();
            }

            foreach (var spoolData in spoolDatas) {
                var calcResult = CalculateRotationAngle(spoolData, ref context);
                if (calcResult == null)
                    continue;
                double value = calcResult.Value;
                double orgRotDegValue = spoolData.SpoolViewRotationAngle;
                if (!NumericExtensions.IsAlmostEqual(value, orgRotDegValue, null)) {
                    spoolData.SpoolViewRotationAngle = value;
                    ChangeTrackerGrid.SetChangeState((IStatusProvider)spoolData, ChangeTrackerState.Modified);
                }
            }

            SpoolsGridView.RefreshData();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
