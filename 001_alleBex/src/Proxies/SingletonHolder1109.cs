/*
 * Reports whether the license client's OfflineLicenseInUse flag is set.
 */
namespace alleBex
{
    internal static class SingletonHolder1109
    {
        internal static bool Invoke() => LicenseClient.OfflineLicenseInUse;
    }
}
