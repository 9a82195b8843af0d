namespace alleBex
{
    internal static class InstanceHolder0422
    {
        /// <summary>
        /// This is a format string, so the caller must supply matching placeholder arguments.
        /// </summary>
        internal static string Get() => Properties.Resources.FamilyLoadFailedFormat;
    }
}
