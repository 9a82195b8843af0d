namespace alleBex
{
    internal static class InstanceHolder0529
    {
        /// <summary>
        /// Reads the resource on every call; this class keeps no copy.
        /// </summary>
        internal static string Call() => ParameterSyncResources.PatternOverridesName;
    }
}
