namespace alleBex
{
    internal static class InstanceHolder03512
    {
        /// <summary>
        /// Option text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => Properties.Resources.ManualSleevesEachElementOption;
    }
}
