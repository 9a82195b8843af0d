/*
 * Returns the MergePartsConfirmTitle string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1175
    {
        internal static string Get() => Properties.Resources.MergePartsConfirmTitle;
    }
}
