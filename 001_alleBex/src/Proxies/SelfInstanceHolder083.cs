/*
 * Invoke and Call both set a Revit parameter to an ElementId and return the bool that
 * Parameter.Set reports for success.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder083
    {
        internal static bool Invoke(Parameter parameter, ElementId value) => parameter.Set(value);

        internal static bool Call(Parameter parameter, ElementId value) => parameter.Set(value);
    }
}
