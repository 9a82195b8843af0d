/*
 * Returns true when the Revit parameter can be written, by negating IsReadOnly.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0882
    {
        internal static bool Call(Parameter parameter) => !parameter.IsReadOnly;
    }
}
