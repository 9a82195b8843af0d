namespace alleBex
{
    internal static class InstanceHolder03312
    {
        /// <summary>
        /// Event name; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => Properties.Resources.MergePartsIntoSpoolEventName;
    }
}
