/*
 * Returns the top-level node collection of a DevExpress tree list.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class Holder1167
    {
        internal static TreeListNodes Invoke(TreeList treeList) => treeList.Nodes;
    }
}
