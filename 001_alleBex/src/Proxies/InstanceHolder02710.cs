namespace alleBex
{
    internal static class InstanceHolder02710
    {
        /// <summary>
        /// Overwrites the hanger name stored in the options.
        /// </summary>
        internal static void Invoke(MultiRunConfigData options, string hangerName) => options.HangerName = hangerName;
    }
}
