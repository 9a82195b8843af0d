/*
 * Writes a double to a Revit parameter; the result tells whether Revit accepted it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterWriter
    {
        internal static bool Call(Parameter parameter, double value) => parameter.Set(value);
    }
}
