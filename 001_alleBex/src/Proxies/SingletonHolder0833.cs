/*
 * Reads the BatchExportButtonText string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0833
    {
        internal static string Get() => Properties.Resources.BatchExportButtonText;
    }
}
