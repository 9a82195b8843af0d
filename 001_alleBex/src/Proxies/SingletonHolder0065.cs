/*
 * Returns the Name property of a DevExpress split container control.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0065
    {
        internal static string GetName(SplitContainerControl splitContainer) => splitContainer.Name;
    }
}
