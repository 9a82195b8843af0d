/*
 * Returns the Name of a data profile definition; a null definition throws NullReferenceException.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class StaticHolder1133
    {
        internal static string Invoke(DataProfileDefinition definition) => definition.Name;
    }
}
