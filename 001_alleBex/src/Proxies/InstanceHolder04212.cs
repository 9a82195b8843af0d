namespace alleBex
{
    internal static class InstanceHolder04212
    {
        /// <summary>
        /// Reads the resource on every call; nothing is cached in this class.
        /// </summary>
        internal static string Get() => RevitNameResources.ViewTypeName15;
    }
}
