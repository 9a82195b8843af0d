namespace alleBex
{
    internal static class InstanceHolder0215
    {
        /// <summary>
        /// Format string; placeholders must match the arguments supplied with it.
        /// </summary>
        internal static string Get() => Properties.Resources.CheckingCustomDataFormat;
    }
}
