/*
 * Returns the PlacementMissingServiceError text from the hanger resources.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder92
    {
        internal static string Get() => HangerResources.PlacementMissingServiceError;
    }
}
