/*
 * Creates and returns a new, unconfigured DevExpress RepositoryItemComboBox on each call.
 */
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder07912
    {
        internal static RepositoryItemComboBox Invoke() => new RepositoryItemComboBox();
    }
}
