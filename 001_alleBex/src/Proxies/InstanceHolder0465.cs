namespace alleBex
{
    internal static class InstanceHolder0465
    {
        /// <summary>
        /// Reads the resource on every call; nothing is cached in this class.
        /// </summary>
        internal static string Get() => RevitNameResources.ViewTypeName8;
    }
}
