/*
 * Returns the router's SpoolDimensionalblePartIds array under four names: Invoke, Call,
 * GetElementIds and GetPartIds. Every one reads the same property, so they differ only in name and
 * give the same array for the same router.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolIdSource
    {
        internal static ElementId[] Invoke(FabricationRouter router) => router.SpoolDimensionalblePartIds;

        internal static ElementId[] Call(FabricationRouter router) => router.SpoolDimensionalblePartIds;

        internal static ElementId[] GetElementIds(FabricationRouter router) => router.SpoolDimensionalblePartIds;

        internal static ElementId[] GetPartIds(FabricationRouter router) => router.SpoolDimensionalblePartIds;
    }
}
