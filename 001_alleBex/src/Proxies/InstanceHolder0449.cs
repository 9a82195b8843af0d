namespace alleBex
{
    internal static class InstanceHolder0449
    {
        /// <summary>
        /// This is a file dialog filter string, so it must keep its pipe-separated pairs.
        /// </summary>
        internal static string Invoke() => ExtensionResources.AllFilesFilterText;
    }
}
