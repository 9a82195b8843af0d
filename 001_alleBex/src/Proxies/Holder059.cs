/*
 * Returns the MultiServicePlacementNonFabConfirmationTitle string from HangerResources.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Holder059
    {
        internal static string Get() => HangerResources.MultiServicePlacementNonFabConfirmationTitle;
    }
}
