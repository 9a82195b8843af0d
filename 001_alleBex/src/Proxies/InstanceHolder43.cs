/*
 * Builds a Revit filter rule that keeps only elements whose given parameter has a value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder43
    {
        internal static FilterRule Get(ElementId parameterId) => ParameterFilterRuleFactory.CreateHasValueParameterRule(parameterId);
    }
}
