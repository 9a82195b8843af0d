/*
 * Calls HostTo on fabrication hosted info with a host id, a connector and a distance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder08010
    {
        internal static void Invoke(FabricationHostedInfo hostedInfo, ElementId hostId, Connector connector, double distance) => hostedInfo.HostTo(hostId, connector, distance);
    }
}
