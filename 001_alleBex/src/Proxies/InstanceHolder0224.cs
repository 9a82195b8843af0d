using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder0224
    {
        /// <summary>
        /// Display name; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Invoke() => RenumberResources.RenumberDisplayName;
    }
}
