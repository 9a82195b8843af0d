namespace alleBex
{
    internal static class InstanceHolder0288
    {
        /// <summary>
        /// Button caption; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => Properties.Resources.ManualSleevesButtonText;
    }
}
