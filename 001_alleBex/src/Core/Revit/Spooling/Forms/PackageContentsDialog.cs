using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Lists the prefab packages of the selected element (its package sheets) for reading; nothing
    /// in the list can be changed.
    /// </summary>
    internal sealed class PackageContentsDialog : XtraForm
    {
        private IContainer components;
        private GridControl PackagesGridControl;
        private GridView PackagesGridView;
        private GridColumn NameGridColumn;
        private GridColumn StatusGridColumn;
        private GridColumn LevelGridColumn;
        private GridColumn TitleBlockGridColumn;
        private SimpleButton CloseButton;

        public PackageContentsDialog(List<SheetInfo> packages)
        {
            InitializeComponent();
            // A null list binds as an empty one, so the grid shows no rows instead of having no
            // data source.
            PackagesGridControl.DataSource = packages ?? new List<SheetInfo>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the Close button. WinForms docks the later-added button first,
        /// so the filling grid takes only the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            PackagesGridControl = new GridControl();
            PackagesGridView = new GridView();
            NameGridColumn = new GridColumn();
            StatusGridColumn = new GridColumn();
            LevelGridColumn = new GridColumn();
            TitleBlockGridColumn = new GridColumn();
            CloseButton = new SimpleButton();
            ((ISupportInitialize)PackagesGridControl).BeginInit();
            SuspendLayout();
            //
            // PackagesGridControl
            //
            PackagesGridControl.Dock = DockStyle.Fill;
            PackagesGridControl.MainView = PackagesGridView;
            PackagesGridControl.Name = "PackagesGridControl";
            PackagesGridControl.TabIndex = 0;
            //
            // PackagesGridView
            //
            PackagesGridView.Columns.AddRange(new[] { NameGridColumn, StatusGridColumn, LevelGridColumn, TitleBlockGridColumn });
            PackagesGridView.OptionsBehavior.Editable = false;
            PackagesGridView.OptionsView.ShowGroupPanel = false;
            //
            // NameGridColumn
            //
            NameGridColumn.Caption = "Package";
            NameGridColumn.FieldName = nameof(SheetInfo.DisplayName);
            NameGridColumn.Name = "NameGridColumn";
            NameGridColumn.Visible = true;
            NameGridColumn.VisibleIndex = 0;
            //
            // StatusGridColumn
            //
            StatusGridColumn.Caption = "Status";
            StatusGridColumn.FieldName = nameof(SheetInfo.Status);
            StatusGridColumn.Name = "StatusGridColumn";
            StatusGridColumn.Visible = true;
            StatusGridColumn.VisibleIndex = 1;
            //
            // LevelGridColumn
            //
            LevelGridColumn.Caption = "Level";
            LevelGridColumn.FieldName = nameof(SheetInfo.Level);
            LevelGridColumn.Name = "LevelGridColumn";
            LevelGridColumn.Visible = true;
            LevelGridColumn.VisibleIndex = 2;
            //
            // TitleBlockGridColumn
            //
            TitleBlockGridColumn.Caption = "Title Block";
            TitleBlockGridColumn.FieldName = nameof(SheetInfo.TitleBlockName);
            TitleBlockGridColumn.Name = "TitleBlockGridColumn";
            TitleBlockGridColumn.Visible = true;
            TitleBlockGridColumn.VisibleIndex = 3;
            //
            // CloseButton
            //
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.Dock = DockStyle.Bottom;
            CloseButton.Name = "CloseButton";
            CloseButton.TabIndex = 1;
            CloseButton.Text = "Close";
            //
            // PackageContentsDialog
            //
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CloseButton;
            ClientSize = new System.Drawing.Size(560, 320);
            Controls.Add(PackagesGridControl);
            Controls.Add(CloseButton);
            Name = "PackageContentsDialog";
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)PackagesGridControl).EndInit();
            ResumeLayout(false);
        }
    }
}
