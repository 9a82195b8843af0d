namespace alleBex
{
    internal static class ec2ff3962b2a97df423586c64c06fad1fa0
    {
        internal static bool? TrackEvent(string eventName, bool succeeded) => Telemetry.TrackEvent(eventName, succeeded);
    }
}
