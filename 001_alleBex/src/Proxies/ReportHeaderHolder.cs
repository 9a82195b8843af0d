/*
 * Returns the SystemInfoHeader string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class ReportHeaderHolder
    {
        internal static string Invoke() => Properties.Resources.SystemInfoHeader;
    }
}
