namespace alleBex
{
    internal static class InstanceHolder0303
    {
        /// <summary>
        /// Name text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => RevitNameResources.ScheduleFilterTypeName11;
    }
}
