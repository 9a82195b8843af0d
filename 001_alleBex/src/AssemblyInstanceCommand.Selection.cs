using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AssemblyInstanceCommand
    {
        /// <summary>
        /// Only assemblies can be picked.
        /// </summary>
        private static bool IsSelectableElement(Element element)
        {
            return element is AssemblyInstance;
        }
    }
}
