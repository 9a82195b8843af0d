/*
 * Get and Call both read PowerShellIntegration.EnablePowerShellExecution, a nullable-bool setting.
 */
namespace alleBex
{
    internal static class Holder1045
    {
        internal static Setting<bool?> Get() => PowerShellIntegration.EnablePowerShellExecution;

        internal static Setting<bool?> Call() => PowerShellIntegration.EnablePowerShellExecution;
    }
}
