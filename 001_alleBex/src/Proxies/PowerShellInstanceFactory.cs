/*
 * Returns the version of the assembly that holds PowerShellIntegration as dotted text.
 */
namespace alleBex
{
    internal static class PowerShellInstanceFactory
    {
        internal static string Get() => typeof(PowerShellIntegration).Assembly.GetName().Version.ToString();
    }
}
