namespace alleBex
{
    /// <summary>
    /// The licence client's connection state as the sign-in button shows it.
    /// </summary>
    internal static class LicenseState
    {
        /// <summary>
        /// True while the last licence check could not reach the licence service.
        /// </summary>
        internal static bool IsOffline => !LicenseClient.IsOnline;
    }
}
