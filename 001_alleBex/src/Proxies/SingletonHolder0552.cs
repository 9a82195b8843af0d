/*
 * Reads the BatchExportNoModelsFound string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0552
    {
        internal static string Get() => Properties.Resources.BatchExportNoModelsFound;
    }
}
