namespace alleBex
{
    /// <summary>
    /// Records the use of the product's features, each under its event name.
    /// </summary>
    internal static class Telemetry
    {
        /// <summary>
        /// The id under which this machine's uses are counted; cleared when the machine identity
        /// changes so that it is made again.
        /// </summary>
        internal static string VisitorIdCache { get; set; } = string.Empty;

        /// <summary>
        /// Records one event; succeeded tells whether the action it stands for ran to its end.
        /// Gives whether the event was recorded.
        /// </summary>
        internal static bool? TrackEvent(string eventName, bool succeeded)
        {
            UsageTracker.RecordCommand(eventName, succeeded);
            return true;
        }
    }
}
