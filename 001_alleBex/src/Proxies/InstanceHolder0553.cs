namespace alleBex
{
    internal static class InstanceHolder0553
    {
        /// <summary>
        /// Reads the resource on every call; nothing is cached in this class.
        /// </summary>
        internal static string Get() => RevitNameResources.ColorDepthTypeName3;
    }
}
