/*
 * Shows SystemTypeDataEntry items in a DevExpress grid with type, name and group columns. The grid
 * reads the DataSource list only after BindGridData attaches it and maps the columns, and the
 * group column can be hidden from the designer.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    [Browsable(true)]
    internal sealed partial class SystemTypeGridControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Getter-only, so the same list stays bound and later additions reach the grid through
        /// BindingList change notifications.
        /// </summary>
        [Browsable(false)]
        public BindingList<SystemTypeDataEntry> DataSource { get; } = new();

        public SystemTypeGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether or not the group column is shown.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(true)]
        public bool GroupColumnVisible
        {
            get => GroupColumn.Visible;
            set => GroupColumn.Visible = value;
        }

        public void BindGridData()
        {
            GridControl.DataSource = DataSource;
            // Ties each designer column to one entry property: TypeName, DisplayName and Group.
            GridColumnHelpers.ToColumnBinder<SystemTypeDataEntry>(GridView, null)
                .MapColumnExpression(FamilyTypeColumn, t => t.TypeName)
                .MapColumnExpression(NameColumn, t => t.DisplayName)
                .MapColumnExpression(GroupColumn, t => t.Group)
                .ShowDuplicateButtons()
                .AttachDataTableButton();
        }
    }
}
