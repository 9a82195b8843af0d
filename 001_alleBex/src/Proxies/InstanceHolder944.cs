/*
 * Reads a Revit parameter's stored value as an integer, as Revit reports it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder944
    {
        internal static int Call(Parameter parameter) => parameter.AsInteger();
    }
}
