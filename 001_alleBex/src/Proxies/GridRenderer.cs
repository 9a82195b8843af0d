/*
 * Returns the FamilyHasNoTypesFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class GridRenderer
    {
        internal static string Get() => Properties.Resources.FamilyHasNoTypesFormat;
    }
}
