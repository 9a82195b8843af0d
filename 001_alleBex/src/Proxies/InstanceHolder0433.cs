using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder0433
    {
        /// <summary>
        /// Reads the number of rows the lookup drop-down shows before it scrolls.
        /// </summary>
        internal static int Call(RepositoryItemLookUpEdit lookUp) => lookUp.DropDownRows;
    }
}
