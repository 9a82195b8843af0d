namespace alleBex
{
    internal static class ec2ff3962b2a97df423586c64c06fad1fa0
    {
        internal static bool? ecae4233b98acb74225de463f010cfc3240(string eventName, bool succeeded) => Telemetry.TrackEvent(eventName, succeeded);
    }
}
