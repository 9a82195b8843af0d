/*
 * Returns the definition groups of a shared parameter definition file.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1288
    {
        internal static DefinitionGroups Invoke(DefinitionFile file) => file.Groups;
    }
}
