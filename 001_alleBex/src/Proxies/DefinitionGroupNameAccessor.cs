/*
 * Reads the name of a shared parameter definition group.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionGroupNameAccessor
    {
        internal static string Invoke(DefinitionGroup group) => group.Name;
    }
}
