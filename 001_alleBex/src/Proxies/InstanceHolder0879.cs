/*
 * Reads a Revit parameter's value as a string through Parameter.AsString.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0879
    {
        internal static string Invoke(Parameter parameter) => parameter.AsString();
    }
}
