/*
 * Returns the id of the host element recorded in fabrication hosted info. Get and Invoke are
 * identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder122
    {
        internal static ElementId Get(FabricationHostedInfo hostedInfo) => hostedInfo.HostId;

        internal static ElementId Invoke(FabricationHostedInfo hostedInfo) => hostedInfo.HostId;
    }
}
