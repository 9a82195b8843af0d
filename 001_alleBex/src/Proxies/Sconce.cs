/*
 * Calls the given callback once with the family instance and the sleeve geometry, in that order.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Sconce
    {
        internal static void Invoke(Action<FamilyInstance, SleeveGeometry> callback, FamilyInstance instance, SleeveGeometry geometry) => callback(instance, geometry);
    }
}
