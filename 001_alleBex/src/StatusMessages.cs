namespace alleBex
{
    /// <summary>
    /// Texts the sign-in shows about the state of the licence.
    /// </summary>
    internal static class StatusMessages
    {
        internal static string LoginTimedOut => "The sign-in timed out.";

        internal static string LoginFailed => "The sign-in failed.";

        internal static string TelemetryFailed => "The sign-in could not be recorded.";

        internal static string InvalidEntitlement => "The entitlement is not valid.";

        internal static string ExpirationLabel => "Expires: ";

        internal static string Expired => "expired";

        internal static string TrialStatus => "Trial";

        internal static string LicensedStatus => "Licensed";

        internal static string SignedOutStatus => "Signed out";
    }
}
