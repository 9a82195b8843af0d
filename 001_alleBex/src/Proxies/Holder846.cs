namespace alleBex
{
    internal static class Holder846
    {
        /// <summary>
        /// Returns the RevitNameResources string ACAObjectPreferenceName1 unchanged.
        /// </summary>
        internal static string Get() => RevitNameResources.ACAObjectPreferenceName1;
    }
}
