/*
 * Shows a grid where the user edits the order, display name, icon path and file path of each
 * shortcut in an array. An extra column draws each shortcut's icon. The load handler binds the
 * grid. The draw handler loads icons lazily through a per-shortcut cache. Editing an icon path
 * evicts that shortcut's cached image. Closing without OK asks before discarding edits, judged by
 * comparing serialized shortcut lists.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Shortcuts.Forms
{
    internal sealed partial class UserShortcutsSettingsDialog : ValidatableForm
    {
        private IContainer components;
        private GridControl UserShortcutsGridControl;
        private GridView UserShortcutsGridView;
        private GridColumn UserShortcutsOrderColumn;
        private GridColumn UserShortcutsDisplayNameColumn;
        private GridColumn UserShortcutsIconPathColumn;
        private GridColumn UserShortcutsFilePathColumn;
        private RepositoryItemButtonEdit UserShortcutsPathEditor;
        private GridColumn UserShortcutsIconColumn;
        private ConfigurationFormAction ConfigurationFormAction;

        public UserShortcut[] Shortcuts { get; }

        /// <summary>
        /// Compares the serialized text of the application's shortcuts with this dialog's array.
        /// Any difference, including a changed order of elements, counts as a change.
        /// </summary>
        public bool HasChanges =>
            SerializationExtensions.Serialize(RibbonApplication.Instance.Shortcuts) != SerializationExtensions.Serialize(Shortcuts);

        /// <summary>
        /// Keyed by shortcut object. Only successful loads are stored, so a missing or unreadable
        /// icon is tried again on every repaint.
        /// </summary>
        private Dictionary<UserShortcut, Image> ImageCache { get; } = new();

        public UserShortcutsSettingsDialog(UserShortcut[] shortcuts)
        {
            InitializeComponent();

            // The resource-supplied title is a format string, and the command name fills its
            // placeholder.
            Text = string.Format(Text, new ShortcutSettingsCommand().CommandName);

            // Creates a new array holding the same shortcut objects, so the grid edits those
            // objects directly.
            Shortcuts = shortcuts.ToArray();

            Validator.CreateGridColumnValidator<UserShortcut>(UserShortcutsGridView, string.Empty);
        }

        private void UserShortcutsSettingsDialog_Load(object sender, EventArgs e)
        {
            UserShortcutsGridControl.DataSource = Shortcuts;

            GridColumnHelpers.ToColumnBinder<UserShortcut>(UserShortcutsGridView)
                .MapColumnExpression(UserShortcutsOrderColumn, shortcut => shortcut.Order)
                .MapColumnExpression(UserShortcutsDisplayNameColumn, shortcut => shortcut.DisplayName)
                .MapColumnExpression(UserShortcutsIconPathColumn, shortcut => shortcut.IconPath)
                .MapColumnExpression(UserShortcutsFilePathColumn, shortcut => shortcut.FilePath)
                .ShowDuplicateButtons();

            // The row set stays fixed to the array received. Only cell values can change.
            UserShortcutsGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            UserShortcutsGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;

            UserShortcutsGridView.RowCellCustomDraw += UserShortcutsGridView_RowCellCustomDraw;
            UserShortcutsGridView.CellValueChanged += UserShortcutsGridView_CellValueChanged;
        }

        private Image GetImage(UserShortcut shortcut)
        {
            if (ImageCache.TryGetValue(shortcut, out Image image))
                return image;

            string path = shortcut.IconPath;

            // Returns null without caching, so the file check repeats on each draw until the file
            // exists.
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                return null;

            if (RetryHelper.TryExecute(() => Image.FromFile(path), out Image image2))
            {
                ImageCache[shortcut] = image2;

                return image2;
            }

            return null;
        }

        private void UserShortcutsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == UserShortcutsIconPathColumn)
            {
                UserShortcut shortcut = UserShortcutsGridView.GetRow(e.RowHandle) as UserShortcut;

                if (shortcut != null)
                {
                    // Dropping the old image makes the next draw load from the new path.
                    // Invalidating the row triggers that draw.
                    ImageCache.Remove(shortcut);

                    UserShortcutsGridView.InvalidateRow(e.RowHandle);
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Combined with |= so a cancel already set by the base class is kept. Closing is
            // blocked only when the result is not OK, something changed and the user declines to
            // abandon the changes.
            e.Cancel |= DialogResult != DialogResult.OK && HasChanges && !Dialogs.AskAbandonChanges(null, string.Empty);
        }

        private void UserShortcutsGridView_RowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
        {
            // The default cell is drawn first so the icon lands on top of it.
            e.DefaultDraw();

            if (e.Column == UserShortcutsIconColumn)
            {
                UserShortcut shortcut = UserShortcutsGridView.GetRow(e.RowHandle) as UserShortcut;

                if (shortcut != null)
                {
                    Image image = GetImage(shortcut);

                    if (image != null)
                    {
                        Rectangle bounds = e.Bounds;
                        // The icon is drawn as a square with the cell's shorter side, anchored at
                        // the top-left. For example, a 120×24 cell gets a 24×24 icon.
                        int size = Math.Min(bounds.Width, bounds.Height);

                        bounds.Width = size;
                        bounds.Height = size;

                        e.Cache.DrawImage(image, bounds);
                    }
                }
            }
        }

        /// <summary>
        /// The same button editor serves both path columns. The focused column picks the filter:
        /// images for the icon path, Revit files for the file path.
        /// </summary>
        private void UserShortcutsPathEditor_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            using XtraOpenFileDialog dialog = ControlExtensions.ApplyDialogDefaults(
                    new XtraOpenFileDialog(),
                    null,
                    UserShortcutsGridView.FocusedColumn == UserShortcutsIconPathColumn
                    ? Files.Images.ToFilter("Icon Files")
                    : Files.RevitFiles.ToFilter("Shortcut Files")
                    );

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Putting the chosen path into the active editor and posting it writes the value
                // to the row. The editor is then closed.
                UserShortcutsGridView.EditingValue = dialog.FileName;

                bool _ = UserShortcutsGridView.PostEditor();
                UserShortcutsGridView.CloseEditor();
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its columns and the shared path editor. Captions and layout come from
        /// resources. The icon column has no bound field and is read-only and unfocusable; its
        /// content comes only from custom drawing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserShortcutsSettingsDialog));
            UserShortcutsGridControl = new GridControl();
            UserShortcutsGridView = new GridView();
            UserShortcutsOrderColumn = new GridColumn();
            UserShortcutsDisplayNameColumn = new GridColumn();
            UserShortcutsIconPathColumn = new GridColumn();
            UserShortcutsPathEditor = new RepositoryItemButtonEdit();
            UserShortcutsIconColumn = new GridColumn();
            UserShortcutsFilePathColumn = new GridColumn();
            ConfigurationFormAction = new ConfigurationFormAction();
            ((ISupportInitialize)UserShortcutsGridControl).BeginInit();
            ((ISupportInitialize)UserShortcutsGridView).BeginInit();
            ((ISupportInitialize)UserShortcutsPathEditor).BeginInit();
            SuspendLayout();
            // 
            // UserShortcutsGridControl
            // 
            resources.ApplyResources(UserShortcutsGridControl, "UserShortcutsGridControl");
            UserShortcutsGridControl.MainView = UserShortcutsGridView;
            UserShortcutsGridControl.Name = "UserShortcutsGridControl";
            UserShortcutsGridControl.RepositoryItems.AddRange(new RepositoryItem[] { UserShortcutsPathEditor });
            UserShortcutsGridControl.ViewCollection.AddRange(new BaseView[] { UserShortcutsGridView });
            // 
            // UserShortcutsGridView
            // 
            UserShortcutsGridView.Columns.AddRange(new GridColumn[]
            {
                UserShortcutsOrderColumn,
                UserShortcutsDisplayNameColumn,
                UserShortcutsIconPathColumn,
                UserShortcutsIconColumn,
                UserShortcutsFilePathColumn
            });
            UserShortcutsGridView.GridControl = UserShortcutsGridControl;
            UserShortcutsGridView.Name = "UserShortcutsGridView";
            // 
            // UserShortcutsOrderColumn
            // 
            resources.ApplyResources(UserShortcutsOrderColumn, "UserShortcutsOrderColumn");
            UserShortcutsOrderColumn.Name = "UserShortcutsOrderColumn";
            // 
            // UserShortcutsDisplayNameColumn
            // 
            resources.ApplyResources(UserShortcutsDisplayNameColumn, "UserShortcutsDisplayNameColumn");
            UserShortcutsDisplayNameColumn.Name = "UserShortcutsDisplayNameColumn";
            // 
            // UserShortcutsIconPathColumn
            // 
            resources.ApplyResources(UserShortcutsIconPathColumn, "UserShortcutsIconPathColumn");
            UserShortcutsIconPathColumn.ColumnEdit = UserShortcutsPathEditor;
            UserShortcutsIconPathColumn.Name = "UserShortcutsIconPathColumn";
            // 
            // UserShortcutsPathEditor
            // 
            resources.ApplyResources(UserShortcutsPathEditor, "UserShortcutsPathEditor");
            UserShortcutsPathEditor.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            UserShortcutsPathEditor.Name = "UserShortcutsPathEditor";
            UserShortcutsPathEditor.ButtonPressed += UserShortcutsPathEditor_ButtonPressed;
            // 
            // UserShortcutsIconColumn
            // 
            resources.ApplyResources(UserShortcutsIconColumn, "UserShortcutsIconColumn");
            UserShortcutsIconColumn.Name = "UserShortcutsIconColumn";
            UserShortcutsIconColumn.OptionsColumn.AllowEdit = false;
            UserShortcutsIconColumn.OptionsColumn.AllowFocus = false;
            UserShortcutsIconColumn.OptionsColumn.ReadOnly = true;
            // 
            // UserShortcutsFilePathColumn
            // 
            resources.ApplyResources(UserShortcutsFilePathColumn, "UserShortcutsFilePathColumn");
            UserShortcutsFilePathColumn.ColumnEdit = UserShortcutsPathEditor;
            UserShortcutsFilePathColumn.Name = "UserShortcutsFilePathColumn";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // UserShortcutsSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ConfigurationFormAction);
            Controls.Add(UserShortcutsGridControl);
            Name = "UserShortcutsSettingsDialog";
            Load += UserShortcutsSettingsDialog_Load;
            ((ISupportInitialize)UserShortcutsGridControl).EndInit();
            ((ISupportInitialize)UserShortcutsGridView).EndInit();
            ((ISupportInitialize)UserShortcutsPathEditor).EndInit();
            ResumeLayout(false);
        }
    }
}
