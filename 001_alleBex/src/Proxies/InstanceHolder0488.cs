namespace alleBex
{
    internal static class InstanceHolder0488
    {
        /// <summary>
        /// This is a format string, so callers must pass matching arguments.
        /// </summary>
        internal static string Invoke() => ParameterSyncResources.ApplyColorizerDisplayNameFormat;
    }
}
