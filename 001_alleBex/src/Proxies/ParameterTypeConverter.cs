/*
 * Recasts a Revit ParameterType as ItemComparerType, keeping its underlying number unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterTypeConverter
    {
        internal static ItemComparerType Convert(ParameterType parameterType) => (ItemComparerType)(int)parameterType;
    }
}
