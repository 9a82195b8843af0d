/*
 * Sets the caption text shown beside a check editor's check box.
 */
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder704
    {
        internal static void Invoke(RepositoryItemCheckEdit properties, string caption) => properties.Caption = caption;
    }
}
