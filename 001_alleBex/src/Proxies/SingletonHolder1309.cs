/*
 * Moves a DevExpress split container's splitter to the given position, measured in pixels.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder1309
    {
        internal static void SetSplitterPosition(SplitContainerControl splitContainer, int position) => splitContainer.SplitterPosition = position;
    }
}
