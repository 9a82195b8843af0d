using System.Net.NetworkInformation;

namespace alleBex
{
    /// <summary>
    /// Tells whether this machine has a network connection.
    /// </summary>
    internal static class Internet
    {
        internal static bool IsAvailable() => NetworkInterface.GetIsNetworkAvailable();
    }
}
