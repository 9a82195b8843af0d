/*
 * Reads the parameter scope that a data profile definition applies to.
 */
using alleBex.Core.Revit.Integration;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal static class DefaultHolder79
    {
        internal static ParameterScope Invoke(DataProfileDefinition profile) => profile.ApplicableParameterScope;
    }
}
