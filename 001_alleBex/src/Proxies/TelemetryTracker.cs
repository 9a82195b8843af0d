/*
 * Forwards the event name and success flag to Telemetry.TrackEvent and returns its nullable result
 * unchanged.
 */
namespace alleBex
{
    internal static class TelemetryTracker
    {
        internal static bool? TrackEvent(string eventName, bool succeeded) => Telemetry.TrackEvent(eventName, succeeded);
    }
}
