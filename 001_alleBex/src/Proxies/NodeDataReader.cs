/*
 * Finds a tree list node by its id and returns the data record bound to that node.
 */
using DevExpress.XtraTreeList;

namespace alleBex
{
    internal static class NodeDataReader
    {
        internal static object Invoke(TreeList treeList, int nodeId) => treeList.GetDataRecordByNode(treeList.FindNodeByID(nodeId));
    }
}
