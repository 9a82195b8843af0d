/*
 * Disconnects a fabrication part's hosted info from its host.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Yarrow
    {
        internal static void Invoke(FabricationHostedInfo hostedInfo) => hostedInfo.DisconnectFromHost();
    }
}
