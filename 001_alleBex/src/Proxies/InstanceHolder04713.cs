namespace alleBex
{
    internal static class InstanceHolder04713
    {
        /// <summary>
        /// Read on every call, so the result can change between calls; Call is identical.
        /// </summary>
        internal static bool Invoke() => LicenseState.IsOffline;

        internal static bool Call() => LicenseState.IsOffline;
    }
}
