/*
 * Returns the integer Id of a DevExpress tree list node.
 */
using DevExpress.XtraTreeList.Nodes;

namespace alleBex
{
    internal static class SingletonHolder04610
    {
        internal static int Invoke(TreeListNode node) => node.Id;
    }
}
