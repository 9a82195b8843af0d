/*
 * Returns the unit settings that a Revit document uses.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1273
    {
        internal static Units Invoke(Document document) => document.GetUnits();
    }
}
