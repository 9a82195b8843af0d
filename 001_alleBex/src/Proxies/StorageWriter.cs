/*
 * Stores the given seismic support configuration as the command's PlacementInfo, replacing any
 * value it held.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class StorageWriter
    {
        internal static void Invoke(SeismicHangerPlacementCommand command, SeismicSupportConfigurationData configuration) => command.PlacementInfo = configuration;
    }
}
