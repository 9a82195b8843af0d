// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check,
        Radio
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never,
        ByUser
    }

    /// <summary>A tree of nodes, built from a data source (each record's key and parent key) or appended one by one.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal const int NodeHeight = 18;

        private readonly Dictionary<object, TreeListNode> nodesByRecord = new Dictionary<object, TreeListNode>();
        private object dataSource;
        private IBindingList boundList;
        private TreeListNode focusedNode;
        private int nextNodeId;
        private int updateLevel;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection();
            OptionsView = new TreeListOptionsView();
            OptionsBehavior = new TreeListOptionsBehavior();
        }

        public TreeListColumnCollection Columns { get; }

        public TreeListNodes Nodes { get; }

        public TreeListMultiSelection Selection { get; }

        public TreeListOptionsView OptionsView { get; }

        public TreeListOptionsBehavior OptionsBehavior { get; }

        public string KeyFieldName { get; set; } = "ID";

        public string ParentFieldName { get; set; } = "ParentID";

        public object RootValue { get; set; } = 0;

        public TreeListColumn FocusedColumn { get; set; }

        /// <summary>The editors the tree's columns use.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        private bool IsInitializing { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= OnListChanged;
                }
                dataSource = value;
                boundList = ListBindingHelper.GetList(value) as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += OnListChanged;
                }
                RefreshDataSource();
            }
        }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (focusedNode == value)
                {
                    return;
                }
                focusedNode = value;
                Selection.Clear();
                if (value != null)
                {
                    Selection.Add(value);
                }
            }
        }

        public event BeforeDropNodeEventHandler BeforeDropNode;

        public event AfterDropNodeEventHandler AfterDropNode;

        public event CancelEventHandler ShowingEditor;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        /// <summary>Adds a node holding the given values (one a column) under a parent (null for the first level).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(++nextNodeId, this);
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length && i < Columns.Count; i++)
                {
                    node.SetValue(Columns[i], values[i]);
                }
            }
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        /// <summary>The node of that id (ids are given out in the order nodes are made).</summary>
        public TreeListNode FindNodeByID(int nodeId) => GetNodeList().FirstOrDefault(n => n.Id == nodeId);

        /// <summary>The node whose record has that key.</summary>
        public TreeListNode FindNodeByKeyID(object keyId) => keyId == null ? null : GetNodeList().FirstOrDefault(n => Equals(n.GetValue(KeyFieldName), keyId));

        public object GetDataRecordByNode(TreeListNode node) => node?.DataRecord;

        /// <summary>Every node, each parent before its children.</summary>
        public List<TreeListNode> GetNodeList()
        {
            List<TreeListNode> list = new List<TreeListNode>();
            AddNodes(Nodes, list);
            return list;
        }

        public void ForceInitialize()
        {
            if (Nodes.Count == 0 && dataSource != null)
            {
                RefreshDataSource();
            }
        }

        public void BeginUpdate() => updateLevel++;

        public void EndUpdate()
        {
            if (updateLevel > 0 && --updateLevel == 0)
            {
                RefreshDataSource();
            }
        }

        public void BeginInit() => IsInitializing = true;

        public void EndInit()
        {
            IsInitializing = false;
            RefreshDataSource();
        }

        /// <summary>Builds the nodes again from the data source, keeping each record's node (and so its state).</summary>
        public void RefreshDataSource()
        {
            if (IsInitializing || updateLevel > 0 || dataSource == null)
            {
                return;
            }
            IEnumerable records = ListBindingHelper.GetList(dataSource) as IEnumerable ?? Array.Empty<object>();
            List<object> list = records.Cast<object>().ToList();
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            List<TreeListNode> built = new List<TreeListNode>();
            foreach (object record in list)
            {
                if (!nodesByRecord.TryGetValue(record, out TreeListNode node))
                {
                    node = new TreeListNode(++nextNodeId, this) { DataRecord = record };
                    nodesByRecord[record] = node;
                }
                node.Nodes.ClearCore();
                node.ParentNode = null;
                built.Add(node);
                object key = node.GetValue(KeyFieldName);
                if (key != null && !byKey.ContainsKey(key))
                {
                    byKey[key] = node;
                }
            }
            foreach (object gone in nodesByRecord.Keys.Except(list).ToList())
            {
                nodesByRecord.Remove(gone);
            }
            Nodes.ClearCore();
            foreach (TreeListNode node in built)
            {
                object parentKey = node.GetValue(ParentFieldName);
                if (parentKey != null && !Equals(parentKey, RootValue) && byKey.TryGetValue(parentKey, out TreeListNode parent) && parent != node)
                {
                    parent.Nodes.AddCore(node);
                }
                else
                {
                    Nodes.AddCore(node);
                }
            }
            if (focusedNode != null && !built.Contains(focusedNode))
            {
                FocusedNode = null;
            }
            foreach (TreeListNode node in Selection.ToList().Where(n => !built.Contains(n)))
            {
                Selection.Remove(node);
            }
        }

        /// <summary>Finds the node and column under a point, from the plain layout: one line a visible node, columns by width.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            List<TreeListNode> visible = new List<TreeListNode>();
            AddVisibleNodes(Nodes, visible);
            // Rows are counted from y 0 at a fixed 18 pixels each, with no column header,
            // indicator or scroll offset taken off, unlike DevExpress, which hit-tests the layout
            // it has drawn; a point at y 40 gives index 2, the third visible node.
            int index = point.Y / NodeHeight;
            if (point.Y >= 0 && index < visible.Count)
            {
                info.Node = visible[index];
            }
            // Columns are measured from x 0, with no indicator column before them even though
            // OptionsView.ShowIndicator defaults to true; a point at x 130, over visible columns
            // 100 and 80 wide, lands in the second.
            int x = 0;
            foreach (TreeListColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                if (point.X >= x && point.X < x + column.Width)
                {
                    info.Column = column;
                    break;
                }
                x += column.Width;
            }
            return info;
        }

        /// <summary>Asks ShowingEditor whether the focused cell may be edited.</summary>
        /// <summary>Opens an editor in the focused cell, unless ShowingEditor cancels it; CustomNodeCellEdit may choose another editor than the column's.</summary>
        public void ShowEditor()
        {
            CancelEventArgs e = new CancelEventArgs(!OptionsBehavior.Editable);
            ShowingEditor?.Invoke(this, e);
            if (e.Cancel || FocusedNode == null || FocusedColumn == null)
            {
                return;
            }
            GetCustomNodeCellEditEventArgs edit = new GetCustomNodeCellEditEventArgs(FocusedNode, FocusedColumn, FocusedColumn.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, edit);
            // No editor control is made or shown here, unlike DevExpress, whose ShowEditor opens
            // an in-place editor in the cell; only the chosen repository item is kept in
            // ActiveEditorProperties.
            ActiveEditorProperties = edit.RepositoryItem;
        }

        /// <summary>The settings of the editor open in the focused cell.</summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItem ActiveEditorProperties { get; private set; }

        /// <summary>Moves a node under another (null for the first level), asking BeforeDropNode first.</summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            BeforeDropNodeEventArgs before = new BeforeDropNodeEventArgs(sourceNode, destinationNode);
            BeforeDropNode?.Invoke(this, before);
            if (before.Cancel)
            {
                return false;
            }
            if (sourceNode.DataRecord != null)
            {
                object parentKey = destinationNode == null ? RootValue : destinationNode.GetValue(KeyFieldName);
                sourceNode.SetValue(ParentFieldName, parentKey);
                RefreshDataSource();
            }
            else
            {
                (sourceNode.ParentNode?.Nodes ?? Nodes).Remove(sourceNode);
                (destinationNode?.Nodes ?? Nodes).Add(sourceNode);
            }
            AfterDropNode?.Invoke(this, new AfterDropNodeEventArgs(sourceNode, destinationNode));
            return true;
        }

        internal string RaiseGetNodeDisplayValue(TreeListNode node, TreeListColumn column, object value)
        {
            GetNodeDisplayValueEventArgs e = new GetNodeDisplayValueEventArgs(node, column, value);
            GetNodeDisplayValue?.Invoke(this, e);
            return e.Value == null ? string.Empty : Convert.ToString(e.Value);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged || e.PropertyDescriptor == null
                || e.PropertyDescriptor.Name == KeyFieldName || e.PropertyDescriptor.Name == ParentFieldName)
            {
                RefreshDataSource();
            }
        }

        private static void AddNodes(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (TreeListNode node in nodes)
            {
                list.Add(node);
                AddNodes(node.Nodes, list);
            }
        }

        private static void AddVisibleNodes(TreeListNodes nodes, List<TreeListNode> list)
        {
            foreach (TreeListNode node in nodes.Where(n => n.Visible))
            {
                list.Add(node);
                if (node.Expanded)
                {
                    AddVisibleNodes(node.Nodes, list);
                }
            }
        }
    }

    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool AutoWidth { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : System.Collections.ObjectModel.Collection<TreeListNode>
    {
        protected override void InsertItem(int index, TreeListNode item)
        {
            if (item != null && !Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }

    public class TreeListHitInfo
    {
        /// <summary>Whether the point is on a node's line.</summary>
        public bool InRow => Node != null;

        public TreeListNode Node { get; set; }

        public TreeListColumn Column { get; set; }
    }

    /// <summary>The find panel of a tree list.</summary>
    public class FindControl : Control
    {
    }
}
