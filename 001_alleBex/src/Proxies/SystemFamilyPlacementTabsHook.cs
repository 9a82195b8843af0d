/*
 * Replaces the static SystemFamilyPlacement.GetSystemFamilyTypePlacements with the given function,
 * which maps a placement form to its tab pages and their data; the last assignment wins for all
 * later readers.
 */
using System;
using DevExpress.XtraTab;
using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class SystemFamilyPlacementTabsHook
    {
        internal static void Invoke(Func<SystemFamilyPlacementForm, (XtraTabPage, PlaceSystemFamilyTypeDataBase)[]> value) => SystemFamilyPlacement.GetSystemFamilyTypePlacements = value;
    }
}
