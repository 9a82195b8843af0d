/*
 * Returns true when ParameterUpdaterApp.Enabled is false, which is the inverse of that flag.
 */
namespace alleBex
{
    internal static class Catalog
    {
        internal static bool Get() => !ParameterUpdaterApp.Enabled;
    }
}
