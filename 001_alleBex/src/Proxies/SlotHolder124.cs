/*
 * Returns the HangerResources.MultiServicePlacementNonFabConfirmationPrompt string each time it is
 * called.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SlotHolder124
    {
        internal static string Get() => HangerResources.MultiServicePlacementNonFabConfirmationPrompt;
    }
}
