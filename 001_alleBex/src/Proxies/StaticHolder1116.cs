/*
 * Reports whether a Revit parameter currently holds a value; both methods give the same result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1116
    {
        internal static bool Invoke(Parameter parameter) => parameter.HasValue;

        internal static bool Call(Parameter parameter) => parameter.HasValue;
    }
}
