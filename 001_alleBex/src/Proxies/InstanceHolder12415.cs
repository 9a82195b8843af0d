/*
 * Returns the localized text for the instance parameter scope.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder12415
    {
        internal static string Invoke() => RenumberResources.ParameterScopeInstance;
    }
}
