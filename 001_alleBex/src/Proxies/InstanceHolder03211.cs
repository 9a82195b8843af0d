namespace alleBex
{
    internal static class InstanceHolder03211
    {
        /// <summary>
        /// Name text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName6;
    }
}
