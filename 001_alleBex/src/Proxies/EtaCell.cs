/*
 * Returns the resource text with information on the fabrication parts updater.
 */
namespace alleBex
{
    internal static class EtaCell
    {
        internal static string Get() => ParameterSyncResources.FabricationPartsUpdaterInformation;
    }
}
