// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeDropNodeEventHandler(object sender, BeforeDropNodeEventArgs e);

    public class BeforeDropNodeEventArgs : EventArgs
    {
        public BeforeDropNodeEventArgs(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            SourceNode = sourceNode;
            DestinationNode = destinationNode;
        }

        public TreeListNode SourceNode { get; }

        public TreeListNode DestinationNode { get; }

        public bool Cancel { get; set; }
    }

    public delegate void AfterDropNodeEventHandler(object sender, AfterDropNodeEventArgs e);

    public class AfterDropNodeEventArgs : EventArgs
    {
        public AfterDropNodeEventArgs(TreeListNode node, TreeListNode destinationNode)
        {
            Node = node;
            DestinationNode = destinationNode;
        }

        public TreeListNode Node { get; }

        public TreeListNode DestinationNode { get; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value)
        {
            Node = node;
            Column = column;
            Value = value;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    /// <summary>Lets a handler choose the editor of one node's cell.</summary>
    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem)
        {
            Node = node;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
}
