using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03010
    {
        /// <summary>
        /// Parameter definition name, as shown in the user interface.
        /// </summary>
        internal static string Invoke(Definition definition) => definition.Name;
    }
}
