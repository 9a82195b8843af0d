/*
 * Reads the seismic support configuration data held in a seismic hanger command's PlacementInfo.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder1097
    {
        internal static SeismicSupportConfigurationData Invoke(SeismicHangerPlacementCommand command) => command.PlacementInfo;
    }
}
