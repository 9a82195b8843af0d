/*
 * Assigns a callback that takes a family instance and its sleeve geometry to
 * SleeveBuilder.AfterParametersSet.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0262
    {
        internal static void Invoke(Action<FamilyInstance, SleeveGeometry> value) => SleeveBuilder.AfterParametersSet = value;
    }
}
