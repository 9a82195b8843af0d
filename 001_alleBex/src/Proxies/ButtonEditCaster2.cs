/*
 * Casts a repository item to a button edit, giving null for any other item type.
 */
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ButtonEditCaster2
    {
        internal static RepositoryItemButtonEdit AsButtonEdit(RepositoryItem item) => item as RepositoryItemButtonEdit;
    }
}
