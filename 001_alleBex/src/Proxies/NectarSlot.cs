/*
 * Returns the parameter definitions held by a definition group.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NectarSlot
    {
        internal static Definitions Invoke(DefinitionGroup group) => group.Definitions;
    }
}
