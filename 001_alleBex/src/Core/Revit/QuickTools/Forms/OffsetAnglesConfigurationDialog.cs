/*
 * Shows a modal dialog for editing a list of offset angles in a one-column grid. TryEditAngles
 * builds the dialog, loads each stored angle into the Angles binding list as a CustomAngle row,
 * and shows it. Only on OK does it write the rows back as a new array. The constructor binds that
 * same list to the grid, maps its column to CustomAngle.Angle and attaches a validator. Each row
 * checks itself through OffsetConfigurationData.AnglesValidationText.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.QuickTools.Forms
{
    internal sealed partial class OffsetAnglesConfigurationDialog : ValidatableForm
    {
        private System.ComponentModel.IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl AnglesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView AnglesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn AngleGridColumn;
        private DevExpress.XtraEditors.LabelControl AngleValidationLabelControl;
        private DevExpress.XtraEditors.GroupControl AvailableAnglesGroupControl;
        
        private OffsetAnglesConfigurationDialog()
        {
            // Set before the grid exists so that binding the data source later never sees null;
            // the property has no setter, so this is its only assignment.
            Angles = new System.ComponentModel.BindingList<CustomAngle>();
            
            InitializeComponent();
            
            Text                         = DialogName;
            // Must follow InitializeComponent, because the column caption passed here is applied
            // from resources there; the label shows the text for an angle of 0.
            AngleValidationLabelControl.Text = 
                OffsetConfigurationData.AnglesValidationText(0d, AngleGridColumn.Caption);
            AnglesGridControl.DataSource = Angles;
            var columnBinder = GridColumnHelpers.ToColumnBinder<CustomAngle>(AnglesGridView, null, false, null, false, false);
            // Binds the column to CustomAngle.Angle as a double in the Angle unit category, then
            // configures the view and shows duplicate buttons.
            columnBinder.MapColumnExpression<double>(AngleGridColumn, item => item.Angle, null,
                    false, false, false, false, null, null, UnitCategory.Angle)
                .ConfigureGridView()
                .ShowDuplicateButtons();
            OverlayStack.FormFor(this).CreateGridColumnValidator<CustomAngle>(AnglesGridView, StringHolder.Text);
        }
        
        public static string DialogName => Properties.Resources.OffsetAnglesDialogName;
        
        private void InitializeComponent()
        {
            var resources              = new System.ComponentModel.ComponentResourceManager(typeof(OffsetAnglesConfigurationDialog));
            ConfigurationFormAction    = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            AnglesGridControl          = new DevExpress.XtraGrid.GridControl();
            AnglesGridView             = new DevExpress.XtraGrid.Views.Grid.GridView();
            AngleGridColumn            = new DevExpress.XtraGrid.Columns.GridColumn();
            AngleValidationLabelControl    = new DevExpress.XtraEditors.LabelControl();
            AvailableAnglesGroupControl    = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)AnglesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AnglesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AvailableAnglesGroupControl).BeginInit();
            AvailableAnglesGroupControl.SuspendLayout();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.CancelButtonVisible = true;
            ConfigurationFormAction.ExportToFileButton.Visible = false;
            ConfigurationFormAction.ImportFromFileButton.Visible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OKButtonVisible = true;
            ConfigurationFormAction.RestoreDefaultButton.Visible = false;
            // 
            // AnglesGridControl
            // 
            resources.ApplyResources(AnglesGridControl, "AnglesGridControl");
            AnglesGridControl.MainView = AnglesGridView;
            AnglesGridControl.Name = "AnglesGridControl";
            AnglesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            AnglesGridView});
            // 
            // AnglesGridView
            // 
            AnglesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            AngleGridColumn});
            AnglesGridView.GridControl = AnglesGridControl;
            AnglesGridView.Name = "AnglesGridView";
            // 
            // AngleGridColumn
            // 
            resources.ApplyResources(AngleGridColumn, "AngleGridColumn");
            AngleGridColumn.Name = "AngleGridColumn";
            // 
            // AngleValidationLabelControl
            // 
            resources.ApplyResources(AngleValidationLabelControl, "AngleValidationLabelControl");
            AngleValidationLabelControl.Name = "AngleValidationLabelControl";
            // 
            // AvailableAnglesGroupControl
            // 
            resources.ApplyResources(AvailableAnglesGroupControl, "AvailableAnglesGroupControl");
            AvailableAnglesGroupControl.Controls.Add(AnglesGridControl);
            AvailableAnglesGroupControl.Name = "AvailableAnglesGroupControl";
            // 
            // OffsetAnglesConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(AvailableAnglesGroupControl);
            Controls.Add(AngleValidationLabelControl);
            Controls.Add(ConfigurationFormAction);
            Name = "OffsetAnglesConfigurationDialog";
            ((System.ComponentModel.ISupportInitialize)AnglesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)AnglesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)AvailableAnglesGroupControl).EndInit();
            AvailableAnglesGroupControl.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// This one instance is both the grid's data source and the list TryEditAngles fills and
        /// reads, so rows added before showing appear in the grid.
        /// </summary>
        private BindingList<CustomAngle> Angles { get; }

        public static bool TryEditAngles(ValidatableForm dialog, OffsetConfigurationData data)
        {
            using var configDialog = new OffsetAnglesConfigurationDialog();
            
            // Initializes the form with the dialog name and the calling dialog as owner.
            configDialog.InitializeForm(DialogName, dialog, true);

            BindingList<CustomAngle> tempAngles = configDialog.Angles;
            // Each stored angle becomes one row; an empty array leaves the grid empty.
            tempAngles.AddRange(data.OffsetAngles.Select(item => new CustomAngle {Angle = item}));
            
            if (configDialog.ShowDialog(dialog) != DialogResult.OK)
                return false;
            
            // Runs only after OK, replacing the stored array with a new one built from the grid
            // rows. Cancel or close returns before this, leaving data.OffsetAngles untouched.
            data.OffsetAngles = configDialog.Angles.Select(item => item.Angle).ToArray();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private sealed class CustomAngle : IStatusProvider
        {
            public CustomAngle()
            {
                // The tracker gets Validate as a delegate, so it can ask for the row's current
                // message.
                StatusInfo = new ChangeTracker(true, Validate);
            }

            public double Angle { get; set; }

            [field: NonSerialized]
            public ChangeTracker StatusInfo { get; }

            private string Validate()
            {
                // Checks the current Angle with the caption resolved for the Angle column.
                return OffsetConfigurationData.AnglesValidationText(Angle,
                    GridColumnHelpers.ResolveColumnCaption<CustomAngle, double>(this, item => item.Angle));
            }
        }
    }
}
