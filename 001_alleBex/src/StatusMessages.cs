/*
 * Each status text is a static property looked up in the add-in's resources on every read, so a
 * changed culture or resource shows at once.
 */
namespace alleBex
{
    /// <summary>
    /// Texts the sign-in shows about the state of the licence, read by name from the add-in's
    /// resources.
    /// </summary>
    internal static class StatusMessages
    {
        /// <summary>
        /// The resource key is the property's own name via nameof, so renaming a property here
        /// changes which resource it reads.
        /// </summary>
        internal static string LoginTimedOut => Properties.Resources.GetString(nameof(LoginTimedOut));

        internal static string LoginFailed => Properties.Resources.GetString(nameof(LoginFailed));

        internal static string TelemetryFailed => Properties.Resources.GetString(nameof(TelemetryFailed));

        /// <summary>
        /// This one reads the typed resource property instead, so its key does not follow this
        /// property's name.
        /// </summary>
        internal static string InvalidEntitlement => Properties.Resources.InvalidEntitlement;

        internal static string ExpirationLabel => Properties.Resources.GetString(nameof(ExpirationLabel));

        internal static string Expired => Properties.Resources.GetString(nameof(Expired));

        internal static string TrialStatus => Properties.Resources.GetString(nameof(TrialStatus));

        internal static string LicensedStatus => Properties.Resources.GetString(nameof(LicensedStatus));

        internal static string SignedOutStatus => Properties.Resources.GetString(nameof(SignedOutStatus));
    }
}
