using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class InstanceHolder0342
    {
        /// <summary>
        /// Hot key held in the remembered selection data.
        /// </summary>
        internal static string Apply(SelectionFilterRememberedData remembered) => remembered.ReservedHotKey;
    }
}
