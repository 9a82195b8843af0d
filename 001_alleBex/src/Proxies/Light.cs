/*
 * Returns SleeveBuilder.AfterParametersSet as an action on a family instance and its sleeve
 * geometry.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Light
    {
        internal static Action<FamilyInstance, SleeveGeometry> Call() => SleeveBuilder.AfterParametersSet;
    }
}
