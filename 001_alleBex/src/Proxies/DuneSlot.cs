/*
 * Sets a parameter to an element ID and returns whether Revit accepted the value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DuneSlot
    {
        internal static bool Invoke(Parameter parameter, ElementId value) => parameter.Set(value);
    }
}
