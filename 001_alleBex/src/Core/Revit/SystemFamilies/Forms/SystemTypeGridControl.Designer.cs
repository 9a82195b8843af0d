namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    partial class SystemTypeGridControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is not null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager __resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SystemTypeGridControl));
            GridControl = new DevExpress.XtraGrid.GridControl();
            GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            FamilyTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            GroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)GridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridView).BeginInit();
            SuspendLayout();
            // 
            // GridControl
            // 
            __resourceManager.ApplyResources(GridControl, "GridControl");
            GridControl.MainView = GridView;
            GridControl.Name = "GridControl";
            GridControl.UseEmbeddedNavigator = true;
            GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridView });
            // 
            // GridView
            // 
            GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { FamilyTypeColumn, NameColumn, GroupColumn });
            GridView.GridControl = GridControl;
            GridView.Name = "GridView";
            // 
            // FamilyTypeColumn
            // 
            __resourceManager.ApplyResources(FamilyTypeColumn, "FamilyTypeColumn");
            FamilyTypeColumn.Name = "FamilyTypeColumn";
            // 
            // NameColumn
            // 
            __resourceManager.ApplyResources(NameColumn, "NameColumn");
            NameColumn.Name = "NameColumn";
            // 
            // GroupColumn
            // 
            __resourceManager.ApplyResources(GroupColumn, "GroupColumn");
            GroupColumn.Name = "GroupColumn";
            // 
            // SystemTypeGridControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(GridControl);
            Name = "SystemTypeGridControl";
            __resourceManager.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)GridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridView).EndInit();
            ResumeLayout(false);
        }

        #endregion

        internal DevExpress.XtraGrid.GridControl GridControl;
        internal DevExpress.XtraGrid.Views.Grid.GridView GridView;
        internal DevExpress.XtraGrid.Columns.GridColumn FamilyTypeColumn;
        internal DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        internal DevExpress.XtraGrid.Columns.GridColumn GroupColumn;
    }
}
