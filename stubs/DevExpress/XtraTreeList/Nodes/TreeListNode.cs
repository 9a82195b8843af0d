// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: its values (the record's fields, or its own), its children and its state.</summary>
    public class TreeListNode
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public TreeListNode(int id, TreeList treeList)
        {
            Id = id;
            TreeList = treeList;
            Nodes = new TreeListNodes(treeList, this);
        }

        public int Id { get; }

        public TreeList TreeList { get; }

        public TreeListNodes Nodes { get; }

        public TreeListNode ParentNode { get; internal set; }

        public bool HasChildren => Nodes.Count > 0;

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool Checked { get; set; }

        public bool Expanded { get; set; }

        public bool Visible { get; set; } = true;

        public bool Selected
        {
            get => TreeList?.Selection.Contains(this) ?? false;
            set
            {
                if (value)
                {
                    TreeList?.Selection.Add(this);
                }
                else
                {
                    TreeList?.Selection.Remove(this);
                }
            }
        }

        public object Tag { get; set; }

        internal object DataRecord { get; set; }

        public object GetValue(TreeListColumn column) => column == null ? null : GetValue(column.FieldName);

        /// <summary>The record's field of that name (or the node's own value where it has no record).</summary>
        public object GetValue(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            if (DataRecord is DataRowView view)
            {
                return view.Row.Table.Columns.Contains(fieldName) ? view.Row[fieldName] : null;
            }
            if (DataRecord is DataRow row)
            {
                return row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
            }
            if (DataRecord != null)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(DataRecord).Find(fieldName, false);
                if (property != null)
                {
                    return property.GetValue(DataRecord);
                }
            }
            return values.TryGetValue(fieldName, out object value) ? value : null;
        }

        public object GetValue(int columnIndex) => TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? GetValue(TreeList.Columns[columnIndex]) : null;

        public void SetValue(TreeListColumn column, object value) => SetValue(column?.FieldName, value);

        public void SetValue(string fieldName, object value)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return;
            }
            DataRow row = (DataRecord as DataRowView)?.Row ?? DataRecord as DataRow;
            if (row != null && row.Table.Columns.Contains(fieldName))
            {
                row[fieldName] = value ?? System.DBNull.Value;
                return;
            }
            if (DataRecord != null)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(DataRecord).Find(fieldName, false);
                if (property != null && !property.IsReadOnly)
                {
                    property.SetValue(DataRecord, value);
                    return;
                }
            }
            values[fieldName] = value;
        }

        /// <summary>
        /// The text is the value, after GetNodeDisplayValue, passed through Convert.ToString.
        /// Unlike DevExpress, no column editor or display format is applied.
        /// </summary>
        public string GetDisplayText(TreeListColumn column) => TreeList?.RaiseGetNodeDisplayValue(this, column, GetValue(column)) ?? string.Empty;
    }

    /// <summary>The children of a node (or the first-level nodes of a tree list).</summary>
    public class TreeListNodes : Collection<TreeListNode>
    {
        private readonly TreeListNode owner;

        public TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            TreeList = treeList;
            this.owner = owner;
        }

        public TreeList TreeList { get; }

        internal void AddCore(TreeListNode node) => Items.Add(SetParent(node));

        internal void ClearCore() => Items.Clear();

        protected override void InsertItem(int index, TreeListNode item) => base.InsertItem(index, SetParent(item));

        private TreeListNode SetParent(TreeListNode node)
        {
            node.ParentNode = owner;
            return node;
        }
    }
}
