/*
 * Turns AutoWidth on or off for a DevExpress check-edit repository item.
 */
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class HotkeyBinder
    {
        internal static void Invoke(RepositoryItemCheckEdit properties, bool value) => properties.AutoWidth = value;
    }
}
