/*
 * Returns the Revit spec type id for plain unitless numbers.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1295
    {
        internal static ForgeTypeId GetValue() => SpecTypeId.Number;
    }
}
