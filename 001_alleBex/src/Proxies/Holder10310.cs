/*
 * Returns the Definition that describes a Revit parameter's name and data type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder10310
    {
        internal static Definition Invoke(Parameter parameter) => parameter.Definition;
    }
}
