/*
 * Edits a ManageProjectParameterData through a check box, a grid bound to a list of parameter
 * rows, and six text boxes. The Configuration setter copies a settings object into the controls,
 * and the getter builds a new one from them. Rows are copied in both directions, so the grid never
 * edits the object that was passed in or the one that was handed out. The title, icon and help
 * link are read from a new ManageProjectParametersCommand on each access.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// Edits the project's managed parameters: whether new ones are created on their own, which
    /// ones are written, and where the ancillary values and descriptions come from.
    /// </summary>
    internal sealed class ManageProjectParametersForm : ValidatableForm, IConfigurationProvider<ManageProjectParameterData>, ICommandInfo
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private CheckEdit AutomaticallyCreateParametersCheckEdit;
        private GridControl ManagedParametersGridControl;
        private GridView ManagedParametersGridView;
        private GridColumn NameGridColumn;
        private GridColumn EnabledGridColumn;
        private GroupControl AncillaryGroupControl;
        private TextEdit AncillaryValueTemplateTextEdit;
        private TextEdit AncillaryDescriptionTableNameTextEdit;
        private TextEdit AncillaryDescriptionProductCodeFieldTextEdit;
        private TextEdit AncillaryDescriptionDescriptionFieldTextEdit;
        private TextEdit AncillaryDescriptionNotFoundTextEdit;
        private TextEdit AncillaryDescriptionInvalidConfigurationTextEdit;

        /// <summary>
        /// The grid's rows. Because this is a BindingList, the Clear and Add calls in the
        /// Configuration setter show in the grid without rebinding. The grid can change only
        /// Enabled, since the Name column has AllowEdit set to false.
        /// </summary>
        private BindingList<ManagedParameterInfo> ManagedParameters { get; } = new BindingList<ManagedParameterInfo>();

        public ManageProjectParametersForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the grid control does not exist
            // before that call.
            ManagedParametersGridControl.DataSource = ManagedParameters;
        }

        /// <summary>
        /// Each read builds a new settings object from the controls; the rows are copies, so the
        /// grid never changes the stored settings before they are applied.
        /// </summary>
        public ManageProjectParameterData Configuration
        {
            get => new ManageProjectParameterData
            {
                AutomaticallyCreateParameters = AutomaticallyCreateParametersCheckEdit.Checked,
                ManagedParameters = ManagedParameters.Select(parameter => new ManagedParameterInfo { Name = parameter.Name, Enabled = parameter.Enabled }).ToArray(),
                AncillaryValueTemplate = AncillaryValueTemplateTextEdit.Text,
                AncillaryDescriptionTableName = AncillaryDescriptionTableNameTextEdit.Text,
                AncillaryDescriptionProductCodeField = AncillaryDescriptionProductCodeFieldTextEdit.Text,
                AncillaryDescriptionDescriptionField = AncillaryDescriptionDescriptionFieldTextEdit.Text,
                AncillaryDescriptionNotFoundText = AncillaryDescriptionNotFoundTextEdit.Text,
                AncillaryDescriptionInvalidConfigurationText = AncillaryDescriptionInvalidConfigurationTextEdit.Text
            };
            set
            {
                AutomaticallyCreateParametersCheckEdit.Checked = value.AutomaticallyCreateParameters;
                // The list is cleared first so that setting Configuration twice replaces the rows
                // rather than adding a second set.
                ManagedParameters.Clear();
                // A null parameter array gives an empty grid instead of a NullReferenceException.
                foreach (ManagedParameterInfo parameter in value.ManagedParameters ?? new ManagedParameterInfo[0])
                {
                    // Each row is a new object, so ticking Enabled in the grid leaves
                    // value.ManagedParameters unchanged.
                    ManagedParameters.Add(new ManagedParameterInfo { Name = parameter.Name, Enabled = parameter.Enabled });
                }

                AncillaryValueTemplateTextEdit.Text = value.AncillaryValueTemplate;
                AncillaryDescriptionTableNameTextEdit.Text = value.AncillaryDescriptionTableName;
                AncillaryDescriptionProductCodeFieldTextEdit.Text = value.AncillaryDescriptionProductCodeField;
                AncillaryDescriptionDescriptionFieldTextEdit.Text = value.AncillaryDescriptionDescriptionField;
                AncillaryDescriptionNotFoundTextEdit.Text = value.AncillaryDescriptionNotFoundText;
                AncillaryDescriptionInvalidConfigurationTextEdit.Text = value.AncillaryDescriptionInvalidConfigurationText;
            }
        }

        /// <summary>
        /// A new command object is created on every read of this property.
        /// </summary>
        public string Title => new ManageProjectParametersCommand().CommandName;

        public Stream IconResource => new ManageProjectParametersCommand().IconResource;

        public string HelpLink => new ManageProjectParametersCommand().HelpUrl;

        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls in reverse order of addition. ConfigurationFormAction is added
        /// last, so it takes the top first, then the check box goes below it, the ancillary group
        /// goes to the bottom, and the grid fills the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ConfigurationFormAction = new ConfigurationFormAction();
            AutomaticallyCreateParametersCheckEdit = new CheckEdit();
            ManagedParametersGridControl = new GridControl();
            ManagedParametersGridView = new GridView();
            NameGridColumn = new GridColumn();
            EnabledGridColumn = new GridColumn();
            AncillaryGroupControl = new GroupControl();
            AncillaryValueTemplateTextEdit = new TextEdit();
            AncillaryDescriptionTableNameTextEdit = new TextEdit();
            AncillaryDescriptionProductCodeFieldTextEdit = new TextEdit();
            AncillaryDescriptionDescriptionFieldTextEdit = new TextEdit();
            AncillaryDescriptionNotFoundTextEdit = new TextEdit();
            AncillaryDescriptionInvalidConfigurationTextEdit = new TextEdit();
            ((ISupportInitialize)ManagedParametersGridControl).BeginInit();
            AncillaryGroupControl.SuspendLayout();
            SuspendLayout();
            //
            // ConfigurationFormAction
            //
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.Dock = DockStyle.Top;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.TabIndex = 0;
            //
            // AutomaticallyCreateParametersCheckEdit
            //
            AutomaticallyCreateParametersCheckEdit.Dock = DockStyle.Top;
            AutomaticallyCreateParametersCheckEdit.Name = "AutomaticallyCreateParametersCheckEdit";
            AutomaticallyCreateParametersCheckEdit.TabIndex = 1;
            AutomaticallyCreateParametersCheckEdit.Text = "Create new parameters automatically";
            //
            // ManagedParametersGridControl
            //
            ManagedParametersGridControl.Dock = DockStyle.Fill;
            ManagedParametersGridControl.MainView = ManagedParametersGridView;
            ManagedParametersGridControl.Name = "ManagedParametersGridControl";
            ManagedParametersGridControl.TabIndex = 2;
            //
            // ManagedParametersGridView
            //
            ManagedParametersGridView.Columns.AddRange(new[] { NameGridColumn, EnabledGridColumn });
            ManagedParametersGridView.OptionsView.ShowGroupPanel = false;
            //
            // NameGridColumn
            //
            NameGridColumn.Caption = "Parameter";
            NameGridColumn.FieldName = nameof(ManagedParameterInfo.Name);
            NameGridColumn.Name = "NameGridColumn";
            NameGridColumn.OptionsColumn.AllowEdit = false;
            NameGridColumn.Visible = true;
            NameGridColumn.VisibleIndex = 0;
            //
            // EnabledGridColumn
            //
            EnabledGridColumn.Caption = "Enabled";
            EnabledGridColumn.FieldName = nameof(ManagedParameterInfo.Enabled);
            EnabledGridColumn.Name = "EnabledGridColumn";
            EnabledGridColumn.Visible = true;
            EnabledGridColumn.VisibleIndex = 1;
            //
            // AncillaryGroupControl
            //
            AncillaryGroupControl.Dock = DockStyle.Bottom;
            AncillaryGroupControl.Name = "AncillaryGroupControl";
            AncillaryGroupControl.Size = new System.Drawing.Size(520, 200);
            AncillaryGroupControl.TabIndex = 3;
            AncillaryGroupControl.Text = "Ancillaries";
            AddAncillaryRow(AncillaryValueTemplateTextEdit, "Value template", 0);
            AddAncillaryRow(AncillaryDescriptionTableNameTextEdit, "Description table", 1);
            AddAncillaryRow(AncillaryDescriptionProductCodeFieldTextEdit, "Product code field", 2);
            AddAncillaryRow(AncillaryDescriptionDescriptionFieldTextEdit, "Description field", 3);
            AddAncillaryRow(AncillaryDescriptionNotFoundTextEdit, "Text when not found", 4);
            AddAncillaryRow(AncillaryDescriptionInvalidConfigurationTextEdit, "Text when not set up", 5);
            //
            // ManageProjectParametersForm
            //
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(520, 560);
            Controls.Add(ManagedParametersGridControl);
            Controls.Add(AncillaryGroupControl);
            Controls.Add(AutomaticallyCreateParametersCheckEdit);
            Controls.Add(ConfigurationFormAction);
            Name = "ManageProjectParametersForm";
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)ManagedParametersGridControl).EndInit();
            AncillaryGroupControl.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// One labelled text box of the ancillary group, on the given row.
        /// </summary>
        private void AddAncillaryRow(TextEdit textEdit, string caption, int row)
        {
            // Rows are 28 pixels apart, starting at 28. Row 5 gets top 168, and its box ends at
            // 188, inside the group's height of 200. The label is lowered by 3 to line up with the
            // box's text.
            int top = 28 + row * 28;
            LabelControl label = new LabelControl
            {
                Location = new System.Drawing.Point(12, top + 3),
                Text = caption
            };
            // The box spans x 160 to 504, inside the group's width of 520.
            textEdit.Location = new System.Drawing.Point(160, top);
            textEdit.Size = new System.Drawing.Size(344, 20);
            // The tab order within the group follows the row order.
            textEdit.TabIndex = row;
            AncillaryGroupControl.Controls.Add(label);
            AncillaryGroupControl.Controls.Add(textEdit);
        }
    }
}
