/*
 * Checks reporting and parameter-sync pieces: TableInfo's XML storage of a DataTable,
 * HashGeneratorRule hashes, rule values without a script, two WinForms dialogs and the grid state
 * manager. The add-column test runs a WinForms timer that finds the open dialog, records its
 * visible controls and cancels it, since ShowAddColumnDialog does not return until the dialog
 * closes. The grid-state test runs on a background task bounded by a 30 second wait, deletes the
 * user state file first and compares state objects by reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace alleBex.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void AReportingTablesDataIsStoredAsXmlAndReadBackUnderTheTablesName()
        {
            var data = new DataTable("Sheet1");
            data.Columns.Add("Size", typeof(string));
            data.Columns.Add("Count", typeof(int));
            data.Rows.Add("100", 4);
            data.Rows.Add("200", 7);
            var stored = new TableInfo { Name = "Ducts", Table = data };

            // The reading TableInfo gets only the name and the two XML texts; its Table is rebuilt
            // from them.
            var read = new TableInfo { Name = "Ducts", DataXml = stored.DataXml, SchemaXml = stored.SchemaXml }.Table;

            // TableName comes from Name, not from the original Sheet1.
            Assert.Equal("Ducts", read.TableName);
            Assert.Equal(2, read.Rows.Count);
            // The schema keeps Count typed as int rather than turning it into text.
            Assert.Equal(typeof(int), read.Columns["Count"].DataType);
            Assert.Equal(7, read.Rows[1]["Count"]);
            Assert.False(stored.HasChanges);
            data.Rows[0]["Size"] = "150";
            Assert.True(stored.HasChanges);
            // Editing the live table sets HasChanges, but DataXml still holds the value 100 it was
            // written with.
            Assert.Equal("100", new TableInfo { Name = "Ducts", DataXml = stored.DataXml, SchemaXml = stored.SchemaXml }.Table.Rows[0]["Size"]);
        }

        [Fact]
        public void HashesKeepOnlyThePrecisionAskedForAndTheirLength()
        {
            var rule = new HashGeneratorRule { HashLength = 12, Precision = 2 };

            string hash = rule.GetElementHash(new object[] { 3.14159, "SA-1" });

            Assert.Equal(12, hash.Length);
            Assert.DoesNotContain("+", hash);
            Assert.DoesNotContain("/", hash);
            // Precision 2 cuts values before hashing: 3.14159 and 3.1449 both become 3.14, while
            // 3.15 stays distinct.
            Assert.Equal(hash, rule.GetElementHash(new object[] { 3.1449, "SA-1" }));
            Assert.NotEqual(hash, rule.GetElementHash(new object[] { 3.15, "SA-1" }));
            // The order of values matters, so swapped values give another hash.
            Assert.NotEqual(hash, rule.GetElementHash(new object[] { "SA-1", 3.14159 }));
            rule.Precision = 0;
            // At precision 0 the digits are dropped rather than rounded: 2.9 and 2.1 hash alike,
            // so both become 2.
            Assert.Equal(rule.GetElementHash(new object[] { 2.9 }), rule.GetElementHash(new object[] { 2.1 }));
        }

        [Fact]
        public void AnElementWithAnEmptyProfileCellStillGetsAHash()
        {
            var rule = new HashGeneratorRule { HashLength = 12, Precision = 2 };

            // A null value is accepted and still yields a full-length hash.
            Assert.Equal(12, rule.GetElementHash(new object[] { null, "SA-1" }).Length);
        }

        [Fact]
        public void WithoutAScriptARulesValueIsTheSourceValueInTheTargetsStorage()
        {
            var rule = new ParameterSyncDataRule();

            // With no script the double 12.5 comes back as the text 12.5 for String storage, and
            // skipped stays false.
            Assert.Equal("12.5", rule.EvaluateValue(null, StorageType.String, out bool skipped, false, null, 12.5, false));
            Assert.False(skipped);
            // For Double storage the same source value comes back as the double.
            Assert.Equal(12.5, rule.EvaluateValue(null, StorageType.Double, out _, false, null, 12.5, false));
            // The static evaluator with a null source value gives null.
            Assert.Null(PowerShellIntegration.EvaluateValue(null, null, StorageType.String, out _, false, null, null, false));
        }

        [Fact]
        public void AddColumnDialogOpensWithItsControlsPlacedAndNamed()
        {
            var seen = new List<Control>();
            var timer = new Timer { Interval = 50 };
            // The timer runs on the message loop the modal dialog pumps; every 50 ms it looks for
            // the dialog, then stops itself, captures the visible controls and closes it with
            // Cancel.
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<TableDataAddColumnDialog>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    seen.AddRange(dialog.Controls.OfType<Control>().Where(control => control.Visible));
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();

            // The layout and texts come from the dialog's embedded resources. Closing saves the
            // layout to a file whose name is hidden data (a folder in this build), so that may throw.
            Record.Exception(() => TableDataAddColumnDialog.ShowAddColumnDialog(null, "Add column", "", typeof(string), out _, out _));

            // Five visible controls, every label has text, and no two controls' bounds overlap.
            Assert.Equal(5, seen.Count);
            Assert.All(seen.OfType<Label>(), label => Assert.NotEmpty(label.Text));
            Assert.All(seen, a => Assert.DoesNotContain(seen, b => b != a && a.Bounds.IntersectsWith(b.Bounds)));
        }

        [Fact]
        public void TheTablesDialogValidatesTheTablesItHoldsNow()
        {
            using var dialog = new TablesConfigurationDialog();
            // The rows are in before the setter's checkout test, which reaches Revit's extensions
            // (their initializer reads hidden data and throws in this build).
            Record.Exception(() => dialog.Configuration = new TablesConfigurationData { Tables = new[] { new TableInfo { Name = "Ducts" }, new TableInfo { Name = "Ducts" } } });

            // The form's own rule, as the validation runs it.
            Func<string> rule = dialog.Validator.GetValidators().OfType<ErrorMessageSource>().Single().Function;
            Assert.Equal(string.Format(Labels.TableNameDuplicateFormat, "Ducts"), rule());
        }

        [Fact]
        public void OnAFirstRunTheGridsLoadTheShippedStatesAndFindAnAddedStateAgain()
        {
            // Loading the states retries until it succeeds, so a missing defaults file would hang:
            // the work runs on a task that is waited on with a limit.
            Task<(GridState Added, GridState Found, string Key)> work = Task.Run(() =>
            {
                // A first run: the user has no grid-state file yet.
                File.Delete(GridStateManager.UserStateFilePath);
                var view = new GridView { Name = "gridView" };
                var grid = new GridControl { Name = "gridControl", MainView = view };
                using var form = new Form { Name = "TableDataDialog" };
                form.Controls.Add(grid);
                view.Columns.AddVisible("Size");
                // The key joins the view's name and the form's name with a dot.
                string key = GridStateManager.BuildControlPath(view, form);

                // As BulkUpdateToolbar restores a grid: the list's default state, else a new one.
                GridState added = GridStateManager.Instance.GetOrAddStateList(key).GetDefaultState()
                    ?? GridStateManager.GetOrAddState(view, key);
                // The second lookup runs after the first, so it sees whatever the first lookup
                // added or loaded.
                return (added, GridStateManager.Instance.GetOrAddStateList(key).GetDefaultState(), key);
            });

            // A hang fails the test here instead of blocking the run.
            Assert.True(work.Wait(TimeSpan.FromSeconds(30)), "the grid states did not load");
            Assert.Equal("gridView.TableDataDialog", work.Result.Key);
            // Both lookups give the very same state object.
            Assert.Same(work.Result.Added, work.Result.Found);
            // The state holds the view's layout, its bytes kept as a Unicode text.
            Assert.Contains("Size", Encoding.UTF8.GetString(Encoding.Unicode.GetBytes(work.Result.Found.Xml.DecodeBase64(true))));
        }
    }
}
