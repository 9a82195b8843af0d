namespace alleBex
{
    internal static class InstanceHolder0248
    {
        /// <summary>
        /// Label text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Invoke() => ExtensionResources.OffText;
    }
}
