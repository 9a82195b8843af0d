/*
 * Sets a Revit parameter to an integer and returns whether Revit accepted the value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1113
    {
        internal static bool Invoke(Parameter parameter, int value) => parameter.Set(value);
    }
}
