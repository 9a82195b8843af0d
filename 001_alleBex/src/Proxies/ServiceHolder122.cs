/*
 * Returns the task's PlaceOnModelCallback, an action that takes a family symbol.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder122
    {
        internal static Action<FamilySymbol> Invoke(PlacementTask task) => task.PlaceOnModelCallback;
    }
}
