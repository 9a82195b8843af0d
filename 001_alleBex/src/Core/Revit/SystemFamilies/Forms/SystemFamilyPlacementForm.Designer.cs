using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyPlacementForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Releases the unmanaged resources used by the <see cref="SystemFamilyPlacementForm" />
        ///  class and optionally releases the managed resources.
        /// </summary>
        /// <remarks>
        ///  <inheritdoc cref="Dispose(bool)" />
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFamilyPlacementForm));
            this.ConfigurationForm = new ConfigurationFormAction();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.ConduitTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ConduitPlacementControl = new FamilyPlacementControl();
            this.CableTrayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CableTrayPlacementControl = new FamilyPlacementControl();
            this.BuswayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BuswayPlacementControl = new FamilyPlacementControl();
            this.MCCableTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.MCCablePlacementControl = new FamilyPlacementControl();
            this.FlexTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexPlacementControl = new FamilyPlacementControl();
            this.PathwayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PathwayPlacementControl = new FamilyPlacementControl();
            this.DuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.DuctPlacementControl = new FamilyPlacementControl();
            this.FlexDuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexDuctPlacementControl = new FamilyPlacementControl();
            this.PipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PipesPlacementControl = new FamilyPlacementControl();
            this.FlexPipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexPipesPlacementControl = new FamilyPlacementControl();
            this.LoadTypesButton = new DevExpress.XtraEditors.SimpleButton();
            this.PlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ConduitTabPage.SuspendLayout();
            this.CableTrayTabPage.SuspendLayout();
            this.BuswayTabPage.SuspendLayout();
            this.MCCableTabPage.SuspendLayout();
            this.FlexTabPage.SuspendLayout();
            this.PathwayTabPage.SuspendLayout();
            this.DuctTabPage.SuspendLayout();
            this.FlexDuctTabPage.SuspendLayout();
            this.PipesTabPage.SuspendLayout();
            this.FlexPipesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementGroupControl)).BeginInit();
            this.PlacementGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this.ConfigurationForm, "ConfigurationForm");
            this.ConfigurationForm.ApplyButtonVisible = false;
            this.ConfigurationForm.ExportImportVisible = false;
            this.ConfigurationForm.Name = "ConfigurationForm";
            this.ConfigurationForm.ShowSaveButton = false;
            this.ConfigurationForm.TakeOwnershipVisible = false;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.ConduitTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ConduitTabPage,
            this.CableTrayTabPage,
            this.BuswayTabPage,
            this.MCCableTabPage,
            this.FlexTabPage,
            this.PathwayTabPage,
            this.DuctTabPage,
            this.FlexDuctTabPage,
            this.PipesTabPage,
            this.FlexPipesTabPage});
            // 
            // ConduitTabPage
            // 
            this.ConduitTabPage.Controls.Add(this.ConduitPlacementControl);
            resources.ApplyResources(this.ConduitTabPage, "ConduitTabPage");
            this.ConduitTabPage.Name = "ConduitTabPage";
            // 
            // ConduitPlacementControl
            // 
            resources.ApplyResources(this.ConduitPlacementControl, "ConduitPlacementControl");
            this.ConduitPlacementControl.Name = "ConduitPlacementControl";
            // 
            // CableTrayTabPage
            // 
            this.CableTrayTabPage.Controls.Add(this.CableTrayPlacementControl);
            resources.ApplyResources(this.CableTrayTabPage, "CableTrayTabPage");
            this.CableTrayTabPage.Name = "CableTrayTabPage";
            // 
            // CableTrayPlacementControl
            // 
            resources.ApplyResources(this.CableTrayPlacementControl, "CableTrayPlacementControl");
            this.CableTrayPlacementControl.Name = "CableTrayPlacementControl";
            // 
            // BuswayTabPage
            // 
            this.BuswayTabPage.Controls.Add(this.BuswayPlacementControl);
            resources.ApplyResources(this.BuswayTabPage, "BuswayTabPage");
            this.BuswayTabPage.Name = "BuswayTabPage";
            // 
            // BuswayPlacementControl
            // 
            resources.ApplyResources(this.BuswayPlacementControl, "BuswayPlacementControl");
            this.BuswayPlacementControl.Name = "BuswayPlacementControl";
            // 
            // MCCableTabPage
            // 
            this.MCCableTabPage.Controls.Add(this.MCCablePlacementControl);
            resources.ApplyResources(this.MCCableTabPage, "MCCableTabPage");
            this.MCCableTabPage.Name = "MCCableTabPage";
            // 
            // MCCablePlacementControl
            // 
            resources.ApplyResources(this.MCCablePlacementControl, "MCCablePlacementControl");
            this.MCCablePlacementControl.Name = "MCCablePlacementControl";
            // 
            // FlexTabPage
            // 
            this.FlexTabPage.Controls.Add(this.FlexPlacementControl);
            resources.ApplyResources(this.FlexTabPage, "FlexTabPage");
            this.FlexTabPage.Name = "FlexTabPage";
            // 
            // FlexPlacementControl
            // 
            resources.ApplyResources(this.FlexPlacementControl, "FlexPlacementControl");
            this.FlexPlacementControl.Name = "FlexPlacementControl";
            // 
            // PathwayTabPage
            // 
            this.PathwayTabPage.Controls.Add(this.PathwayPlacementControl);
            resources.ApplyResources(this.PathwayTabPage, "PathwayTabPage");
            this.PathwayTabPage.Name = "PathwayTabPage";
            // 
            // PathwayPlacementControl
            // 
            resources.ApplyResources(this.PathwayPlacementControl, "PathwayPlacementControl");
            this.PathwayPlacementControl.Name = "PathwayPlacementControl";
            // 
            // DuctTabPage
            // 
            this.DuctTabPage.Controls.Add(this.DuctPlacementControl);
            resources.ApplyResources(this.DuctTabPage, "DuctTabPage");
            this.DuctTabPage.Name = "DuctTabPage";
            // 
            // DuctPlacementControl
            // 
            resources.ApplyResources(this.DuctPlacementControl, "DuctPlacementControl");
            this.DuctPlacementControl.Name = "DuctPlacementControl";
            // 
            // FlexDuctTabPage
            // 
            this.FlexDuctTabPage.Controls.Add(this.FlexDuctPlacementControl);
            resources.ApplyResources(this.FlexDuctTabPage, "FlexDuctTabPage");
            this.FlexDuctTabPage.Name = "FlexDuctTabPage";
            // 
            // FlexDuctPlacementControl
            // 
            resources.ApplyResources(this.FlexDuctPlacementControl, "FlexDuctPlacementControl");
            this.FlexDuctPlacementControl.Name = "FlexDuctPlacementControl";
            // 
            // PipesTabPage
            // 
            this.PipesTabPage.Controls.Add(this.PipesPlacementControl);
            resources.ApplyResources(this.PipesTabPage, "PipesTabPage");
            this.PipesTabPage.Name = "PipesTabPage";
            // 
            // PipesPlacementControl
            // 
            resources.ApplyResources(this.PipesPlacementControl, "PipesPlacementControl");
            this.PipesPlacementControl.Name = "PipesPlacementControl";
            // 
            // FlexPipesTabPage
            // 
            this.FlexPipesTabPage.Controls.Add(this.FlexPipesPlacementControl);
            resources.ApplyResources(this.FlexPipesTabPage, "FlexPipesTabPage");
            this.FlexPipesTabPage.Name = "FlexPipesTabPage";
            // 
            // FlexPipesPlacementControl
            // 
            resources.ApplyResources(this.FlexPipesPlacementControl, "FlexPipesPlacementControl");
            this.FlexPipesPlacementControl.Name = "FlexPipesPlacementControl";
            // 
            // LoadTypesButton
            // 
            resources.ApplyResources(this.LoadTypesButton, "LoadTypesButton");
            this.LoadTypesButton.Name = "LoadTypesButton";
            // 
            // PlacementGroupControl
            // 
            this.PlacementGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PlacementGroupControl.Controls.Add(this.LoadTypesButton);
            this.PlacementGroupControl.Controls.Add(this.TabControl);
            resources.ApplyResources(this.PlacementGroupControl, "PlacementGroupControl");
            this.PlacementGroupControl.Name = "PlacementGroupControl";
            // 
            // SystemFamilyPlacementForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PlacementGroupControl);
            this.Controls.Add(this.ConfigurationForm);
            this.Name = "SystemFamilyPlacementForm";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ConduitTabPage.ResumeLayout(false);
            this.CableTrayTabPage.ResumeLayout(false);
            this.BuswayTabPage.ResumeLayout(false);
            this.MCCableTabPage.ResumeLayout(false);
            this.FlexTabPage.ResumeLayout(false);
            this.PathwayTabPage.ResumeLayout(false);
            this.DuctTabPage.ResumeLayout(false);
            this.FlexDuctTabPage.ResumeLayout(false);
            this.PipesTabPage.ResumeLayout(false);
            this.FlexPipesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlacementGroupControl)).EndInit();
            this.PlacementGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal DevExpress.XtraTab.XtraTabControl TabControl;
        internal FamilyPlacementControl ConduitPlacementControl;
        internal FamilyPlacementControl CableTrayPlacementControl;
        internal FamilyPlacementControl BuswayPlacementControl;
        internal FamilyPlacementControl MCCablePlacementControl;
        internal DevExpress.XtraTab.XtraTabPage ConduitTabPage;
        internal DevExpress.XtraTab.XtraTabPage CableTrayTabPage;
        internal DevExpress.XtraTab.XtraTabPage BuswayTabPage;
        internal DevExpress.XtraTab.XtraTabPage MCCableTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexTabPage;
        internal DevExpress.XtraTab.XtraTabPage PathwayTabPage;
        internal DevExpress.XtraTab.XtraTabPage DuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexDuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage PipesTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexPipesTabPage;
        internal FamilyPlacementControl DuctPlacementControl;
        internal FamilyPlacementControl FlexDuctPlacementControl;
        internal FamilyPlacementControl PipesPlacementControl;
        internal FamilyPlacementControl FlexPipesPlacementControl;
        internal ConfigurationFormAction ConfigurationForm;
        internal DevExpress.XtraEditors.SimpleButton LoadTypesButton;
        internal DevExpress.XtraEditors.GroupControl PlacementGroupControl;
        internal FamilyPlacementControl PathwayPlacementControl;
        internal FamilyPlacementControl FlexPlacementControl;
    }
}
