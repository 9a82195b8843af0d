using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder0538
    {
        /// <summary>
        /// Returns null when no command has that name, so check the result before using it.
        /// </summary>
        internal static RevitCommandId Get(string name) => RevitCommandId.LookupCommandId(name);
    }
}
