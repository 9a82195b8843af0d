namespace alleBex
{
    internal static class InstanceHolder0311
    {
        /// <summary>
        /// Format string; placeholders must match the arguments supplied with it.
        /// </summary>
        internal static string Call() => Properties.Resources.LoginErrorFormat;
    }
}
