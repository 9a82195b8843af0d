/*
 * Reads the profile direction of a data profile definition.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class InstanceHolder1097
    {
        internal static ProfileDirection Invoke(DataProfileDefinition definition) => definition.Direction;
    }
}
