namespace alleBex
{
    internal static class InstanceHolder0404
    {
        /// <summary>
        /// Reads the resource on every call; nothing is cached in this class.
        /// </summary>
        internal static string Get() => RevitNameResources.ExportUnitName6;
    }
}
