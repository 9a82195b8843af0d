/*
 * Returns the RenumberOneSpoolFormat string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder0682
    {
        internal static string Get() => Properties.Resources.RenumberOneSpoolFormat;
    }
}
