/*
 * Sets whether a DevExpress text edit repository item masks its input with the system password
 * character.
 */
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SlotHolder0392
    {
        internal static void Invoke(RepositoryItemTextEdit properties, bool value) => properties.UseSystemPasswordChar = value;
    }
}
