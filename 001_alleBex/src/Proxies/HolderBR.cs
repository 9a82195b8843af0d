/*
 * Builds a SharedParameterApplicableRule for the named parameter and returns it typed as a
 * FilterRule.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderBR
    {
        internal static FilterRule Invoke(string parameterName) => new SharedParameterApplicableRule(parameterName);
    }
}
