using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// The editor the grids give their read-only cells: one text editor that cannot be changed,
    /// shared by every grid.
    /// </summary>
    internal static class RepositoryItemCache
    {
        internal static RepositoryItem Cache { get; } = new RepositoryItemTextEdit { ReadOnly = true };
    }
}
