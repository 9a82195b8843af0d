// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list.</summary>
    public class TreeListColumn : Component
    {
        private int visibleIndex = -1;

        public TreeList TreeList { get; internal set; }

        public string Name { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; } = 20;

        /// <summary>
        /// Setting Visible here leaves VisibleIndex unchanged, unlike DevExpress, where showing a
        /// column gives it a non-negative VisibleIndex and hiding it sets VisibleIndex to -1; only
        /// the VisibleIndex setter below keeps the two in step.
        /// </summary>
        public bool Visible { get; set; }

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                Visible = visibleIndex >= 0;
            }
        }

        public object Tag { get; set; }

        public string ToolTip { get; set; } = string.Empty;

        /// <summary>The editor of the column's cells.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }

        public DevExpress.Utils.AppearanceObject AppearanceCell { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject AppearanceHeader { get; } = new DevExpress.Utils.AppearanceObject();

        public override string ToString() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn column = new TreeListColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = treeList;
        }
    }
}
