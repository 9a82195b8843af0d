/*
 * Returns the RenumberSpoolsTitle string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0352
    {
        internal static string Get() => Properties.Resources.RenumberSpoolsTitle;
    }
}
