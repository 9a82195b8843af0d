namespace alleBex
{
    internal static class InstanceHolder01913
    {
        /// <summary>
        /// Format string; placeholders must match the arguments supplied with it.
        /// </summary>
        internal static string Get() => Properties.Resources.BatchExportTargetFolderFormat;
    }
}
