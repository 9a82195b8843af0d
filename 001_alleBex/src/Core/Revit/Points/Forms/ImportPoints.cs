/*
 * Imports layout points from a spreadsheet into the active Revit document. RunImport shows the
 * dialog, where the user picks a default family type and a workbook file. It then resolves that
 * type, opens the workbook and runs a progress dialog whose shown callback,
 * ImportSession.OnProgressDialogShown, matches the sheet's first row against one of two header
 * sets. RowImporter then reads each data row in a single Transact call, maps its coordinates back
 * through the inverse of the given transform and places or updates a point. Each placed point is
 * counted in the shared session. RunImport disposes the dialog in a finally block.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

namespace alleBex.Core.Revit.Points.Forms
{
    internal sealed class ImportPoints : ValidatableForm
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl FileLocationGroupControl;
        private TextEdit BrowseFileTextEdit;
        private SimpleButton BrowseSimpleButton;
        private LabelControl TypeNameLabelControl;
        private ComboBoxEdit FamilyTypeComboBoxEdit;
        private LabelControl ImportTransformInfoLabelControl;

        /// <summary>
        /// Construction is private, so the dialog is only created through RunImport; the list is
        /// filled before validators are attached so the combo box has choices to validate.
        /// </summary>
        private ImportPoints()
        {
            InitializeComponent();

            var items = FamilyTypeComboBoxEdit.Properties.Items;

            items.AddRange(LayoutPointHelper.GetLayoutPointFamilyNames());

            BrowseSimpleButton.Click += OnClickBrowseFile;

            Validator.CreateEditValidator(FamilyTypeComboBoxEdit, TypeNameLabelControl);
            // The file box passes only when the typed path names an existing file, and a failure
            // is shown on the status label as a critical error.
            Validator.CreateEditValidator(BrowseFileTextEdit, LabelRegistry.StatusLabel).AddRule((TextEdit _x) => File.Exists(_x.Text), Strings.FileNotFound, ErrorType.Critical);
        }

        internal static string HelpLinkUrl { get; set; }

        /// <summary>
        /// Returns without importing when the dialog is cancelled, the chosen family type is not
        /// found or the workbook cannot be opened, and no notice is shown after the workbook fails
        /// to open.
        /// </summary>
        public static void RunImport(Form owner, string caption, Dictionary<ImportColumns, (string, string)> columnDefinitions, Transform coordinateSystem, PointCoordinateSystemData source)
        {
            var data = new ImportSession
            {
                columnDefinitions = columnDefinitions,
                coordinateSystem = coordinateSystem,
                dialog = new ImportPoints(),
            };

            try
            {
                data.dialog.Text = caption;

                var infoLabel = data.dialog.ImportTransformInfoLabelControl;
                // The label's designer text acts as the format string, taking the point-file name
                // as argument 0 and the coordinate wording as argument 1.
                var template = data.dialog.ImportTransformInfoLabelControl.Text;
                var systemName = string.Format(Labels.PointFileWord, source.Id);

                infoLabel.Text = string.Format(template, systemName, source switch
                {
                    PointCoordinateSystemData { IsShared: true } => Strings.ProjectButNotSharedCoordinates,
                    _ => Strings.ProjectCoordinates
                });

                ControlExtensions.InitializeForm(data.dialog, ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(94883)), HelpLinkUrl, false);

                if (data.dialog.ShowDialog() != DialogResult.OK) return;

                // The type name is read from the combo box, whose text editor is disabled, so it
                // is always one of the names loaded in the constructor.
                data.defaultFamilySymbol = LayoutPointHelper.FindFamilySymbol(ColorizerSettingsKey.ActiveDocument, data.dialog.FamilyTypeComboBoxEdit.Text, out var failure);

                if (data.defaultFamilySymbol is null)
                {
                    Dialogs.ShowError(failure, data.dialog.Text);
                    return;
                }

                var path = data.dialog.BrowseFileTextEdit.Text;

                if (!FileDialogHelper.OpenWorkbook(path, out var session, out var workbook, out data.worksheet)) return;

                var progressDialog = new ProgressTrackerDialog();
                var progressData = progressDialog.SetTitle(data.dialog.Text)
                                                 .SetInfo(path)
                                                 .SetOwner(owner)
                                                 .Run(data.OnProgressDialogShown);

                // Only Finished and Error produce a message; any other state closes the workbook
                // silently.
                switch (progressData)
                {
                    case ProgressDialogState.Finished:
                        // The count comes from ImportSession.importedCount, which CreatePoints
                        // increments once per row.
                        Dialogs.ShowNotice(string.Format(Strings.Count0PointsImported, data.importedCount), data.dialog.Text);
                        break;
                    case ProgressDialogState.Error:
                        Dialogs.ShowError(string.Concat(progressDialog.Message, StringResource.ReadString(1973), progressDialog.Error.Message), data.dialog.Text);
                        break;
                }

                FileDialogHelper.CloseWorkbook(session, workbook, false);
            }
            finally
            {
                data.dialog?.Dispose();
            }
        }

        private void OnClickBrowseFile(object _, EventArgs __)
        {
            using var d = ControlExtensions.ApplyDialogDefaults(new XtraOpenFileDialog(), Text, string.Format(FileTypeFilter.WorkbookSheets, Strings.ImportPointWord, StringResource.ReadString(94916)));
            // Only the path is stored here; whether the file exists is checked by the validator
            // set up in the constructor.
            if (d.ShowDialog(this) == DialogResult.OK) BrowseFileTextEdit.Text = d.FileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is not null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImportPoints));
            ConfigurationFormAction = new ConfigurationFormAction();
            FileLocationGroupControl = new GroupControl();
            TypeNameLabelControl = new LabelControl();
            FamilyTypeComboBoxEdit = new ComboBoxEdit();
            BrowseSimpleButton = new SimpleButton();
            BrowseFileTextEdit = new TextEdit();
            ImportTransformInfoLabelControl = new LabelControl();
            ((ISupportInitialize)FileLocationGroupControl).BeginInit();
            FileLocationGroupControl.SuspendLayout();
            ((ISupportInitialize)FamilyTypeComboBoxEdit.Properties).BeginInit();
            ((ISupportInitialize)BrowseFileTextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.LogoVisible = true;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = true;
            ConfigurationFormAction.TakeOwnershipVisible = false;
            // 
            // FileLocationGroupControl
            // 
            resources.ApplyResources(FileLocationGroupControl, nameof(FileLocationGroupControl));
            FileLocationGroupControl.Controls.Add(TypeNameLabelControl);
            FileLocationGroupControl.Controls.Add(FamilyTypeComboBoxEdit);
            FileLocationGroupControl.Controls.Add(BrowseSimpleButton);
            FileLocationGroupControl.Controls.Add(BrowseFileTextEdit);
            FileLocationGroupControl.Name = nameof(FileLocationGroupControl);
            // 
            // TypeNameLabelControl
            // 
            resources.ApplyResources(TypeNameLabelControl, nameof(TypeNameLabelControl));
            TypeNameLabelControl.Name = nameof(TypeNameLabelControl);
            // 
            // FamilyTypeComboBoxEdit
            // 
            resources.ApplyResources(FamilyTypeComboBoxEdit, nameof(FamilyTypeComboBoxEdit));
            FamilyTypeComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject(nameof(FamilyTypeComboBoxEdit) + $".{nameof(FamilyTypeComboBoxEdit.Properties)}.{nameof(FamilyTypeComboBoxEdit.Properties.Buttons)}"))
            });
            FamilyTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            FamilyTypeComboBoxEdit.Name = nameof(FamilyTypeComboBoxEdit);
            // 
            // BrowseSimpleButton
            // 
            resources.ApplyResources(BrowseSimpleButton, nameof(BrowseSimpleButton));
            BrowseSimpleButton.Name = nameof(BrowseSimpleButton);
            // 
            // BrowseFileTextEdit
            // 
            resources.ApplyResources(BrowseFileTextEdit, nameof(BrowseFileTextEdit));
            BrowseFileTextEdit.Name = nameof(BrowseFileTextEdit);
            // 
            // ImportTransformInfoLabelControl
            // 
            ImportTransformInfoLabelControl.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("ImportTransformInfoLabelControl.Appearance.FontStyleDelta");
            ImportTransformInfoLabelControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(ImportTransformInfoLabelControl, nameof(ImportTransformInfoLabelControl));
            ImportTransformInfoLabelControl.Name = nameof(ImportTransformInfoLabelControl);
            // 
            // ImportPoints
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ImportTransformInfoLabelControl);
            Controls.Add(FileLocationGroupControl);
            Controls.Add(ConfigurationFormAction);
            Name = nameof(ImportPoints);
            ((ISupportInitialize)FileLocationGroupControl).EndInit();
            FileLocationGroupControl.ResumeLayout(false);
            FileLocationGroupControl.PerformLayout();
            ((ISupportInitialize)FamilyTypeComboBoxEdit.Properties).EndInit();
            ((ISupportInitialize)BrowseFileTextEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Negative members are optional and positive ones required, as IsRequiredColumn tests.
        /// TypeName is -3, so the next two members become -2 and -1, and X, Y and Z follow Name as
        /// 2, 3 and 4.
        /// </summary>
        internal enum ImportColumns
        {
            TypeName = -3,
            Description,
            Layer,
            Name = 1,
            X,
            Y,
            Z,
        }

        /// <summary>
        /// For example, Layer (-1) is optional, while Name (1) and Z (4) are required.
        /// </summary>
        internal static bool IsRequiredColumn(ImportColumns value) => value > 0;

        /// <summary>
        /// Carries state from RunImport into the progress callback and back out again, including
        /// the worksheet and the imported count.
        /// </summary>
        internal sealed class ImportSession
        {
            public LateBoundObject worksheet;
            public Dictionary<ImportColumns, (string, string)> columnDefinitions;
            public ImportPoints dialog;
            public Transform coordinateSystem;
            public FamilySymbol defaultFamilySymbol;
            public int importedCount;

            /// <summary>
            /// Any exception thrown here, including the header mismatch, leaves the document
            /// untouched, because the transaction starts only at the end.
            /// </summary>
            internal void OnProgressDialogShown(ProgressTrackerDialog progressTrackerDialog)
            {
                var data = new RowImporter
                {
                    Session = this,
                    progressTrackerDialog = progressTrackerDialog,
                    sourceHeaders = worksheet.GetColumnNames(1, true, false),
                };

                var columnValueSelectors = columnDefinitions.Where(_x => IsRequiredColumn(_x.Key)).Select(_x => _x.Value).ToArray();

                data.matchingOption = 0;

                // Option 1 wins when every required column's first header is present. Otherwise
                // option 2 is tried with the second headers. Optional columns play no part in this
                // choice.
                if (columnValueSelectors.All(_ => data.sourceHeaders.ContainsKey(_.Item1)))
                {
                    data.matchingOption = 1;
                }
                else if (columnValueSelectors.All(_ => data.sourceHeaders.ContainsKey(_.Item2)))
                {
                    data.matchingOption = 2;
                }
                else
                {
                    // When neither set matches, the message lists both options, each with its
                    // required and optional header names on separate lines.
                    var rows = new string[5];
                    rows[0] = Strings.SourceHeaders;
                    rows[1] = "\r\n";
                    rows[2] = FormatColumnList(1, _x => _x.Item1);
                    rows[3] = "\r\n";
                    rows[4] = FormatColumnList(2, _x => _x.Item2);
                    throw new Exception(string.Concat(rows));
                }

                // Maps each column to its sheet column index under the chosen option and drops
                // optional columns whose header is missing. Every required column is always
                // present, because the check above passed.
                data.headers = columnDefinitions.Select(_x =>
                {
                    return (Column: _x.Key, Header: data.matchingOption switch
                    {
                        1 => _x.Value.Item1,
                        2 => _x.Value.Item2,
                        _ => ""
                    });
                }).Where(_x => data.sourceHeaders.ContainsKey(_x.Header)).ToDictionary(_x => _x.Column, _x => data.sourceHeaders[_x.Header]);

                data.progressTrackerDialog.ReportProgress(0);

                // The value found for the X column serves as the last row number that CreatePoints
                // reads, and it is also the progress total.
                data.rows = worksheet.IndexOf(data.headers[ImportColumns.X]);

                data.progressTrackerDialog.SetProgressValue(data.rows);

                RevitExtensions2.Transact(ColorizerSettingsKey.ActiveDocument, dialog.Text, data.CreatePoints);
            }

            /// <summary>
            /// Fills the format with the option number, then the required headers and the optional
            /// headers, each list joined by line breaks.
            /// </summary>
            internal string FormatColumnList(int key, Func<(string, string), string> columnSelector)
            {
                return string.Format(Strings.Option0RequiredColumns1OptionalColumns2, key,
                    string.Join("\r\n", columnDefinitions.Where(_x => IsRequiredColumn(_x.Key)).Select(_x => columnSelector(_x.Value))),
                    string.Join("\r\n", columnDefinitions.Where(_x => !IsRequiredColumn(_x.Key)).Select(_x => columnSelector(_x.Value))));
            }
        }

        internal sealed class RowImporter
        {
            public Dictionary<string, int> sourceHeaders;
            public int matchingOption;
            public Dictionary<ImportColumns, int> headers;
            public ProgressTrackerDialog progressTrackerDialog;
            public int rows;
            public ImportSession Session;

            internal void CreatePoints()
            {
                // Row 1 holds the headers, so data starts at row 2 and runs up to and including
                // rows.
                for (int r = 2; r <= rows; r++)
                {
                    var xyz = new XYZ(ReadCell<double>(r, ImportColumns.X), ReadCell<double>(r, ImportColumns.Y), ReadCell<double>(r, ImportColumns.Z));
                    // The file holds coordinates in the given system, and the inverse transform
                    // turns them back into the document's own coordinates before placement.
                    xyz = Session.coordinateSystem.Inverse.OfPoint(xyz);
                    var name = ReadCell<string>(r, ImportColumns.TypeName);
                    // A row's own type name overrides the default; an empty name, or one that is
                    // not found, falls back to the type chosen in the dialog.
                    var familySymbol = (!name.IsNullOrEmpty() ? LayoutPointHelper.FindFamilySymbol(ColorizerSettingsKey.ActiveDocument, name, out _) : null) ?? Session.defaultFamilySymbol;
                    LayoutPointHelper.PlaceOrUpdateLayoutPoint(ColorizerSettingsKey.ActiveDocument, null, xyz, ReadCell<string>(r, ImportColumns.Name), ReadCell<string>(r, ImportColumns.Description), familySymbol, ReadCell<string>(r, ImportColumns.Layer), LayoutPointHelper.LookupNames.PointLayerName, StringHolder.Text);
                    Session.importedCount++;
                    progressTrackerDialog.ReportProgress(rows);
                }
            }

            /// <summary>
            /// Returns the cell only when it already has type R. Strings are also converted from
            /// any non-null value whose text is not empty.
            /// </summary>
            private R ReadCell<R>(int row, ImportColumns columnId)
            {
                if (headers.TryGetValue(columnId, out var key))
                {
                    var value = Session.worksheet.GetValue(row, key);

                    // For doubles there is no conversion, so a text or empty X, Y or Z cell
                    // reaches the required-column check below and stops the import.
                    if (value is R result) return result;

                    if (typeof(R) == typeof(string) && value is not null)
                    {
                        if (!value.ToString().IsNullOrEmpty()) return (R)Convert.ChangeType(value, typeof(R));
                    }
                }

                // The message names the header from row 1 and the failing row. For example, an
                // empty Name cell on row 7 ends the whole import here.
                if (IsRequiredColumn(columnId)) throw new Exception(string.Format(Strings.SourceHeaderWasOnRow0, Session.worksheet.GetValue<string>(1, headers[columnId]), row));

                // An optional column that is missing or empty yields null for strings, so
                // Description and Layer may be null when passed on.
                return default;
            }
        }
    }
}
