namespace alleBex
{
    internal static class InstanceHolder028
    {
        /// <summary>
        /// Name text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => RevitNameResources.PropOverrideModeName3;
    }
}
